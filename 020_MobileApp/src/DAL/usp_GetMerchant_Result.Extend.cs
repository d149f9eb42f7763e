/*
 * Plain holder pairing a user with merchant and terminal identifiers, a transaction time and a
 * merchant type; every value-type member is nullable.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMerchant_Result
    {

        public Nullable<int> UserId { get; set; }

        public string MerchantID { get; set; }

        public string TerminalID { get; set; }

        public Nullable<System.DateTime> TransactionDateTime { get; set; }

        public string MerchantType { get; set; }

        public Nullable<long> RN { get; set; }
    }
}
