/*
 * Two-property holder: a nullable int account number and a result string.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMerchantAccountId_Result
    {
        public Nullable<int> AccountId { get; set; }

        public string result { get; set; }
    }
}
