/*
 * Plain holder for one user entry with name, email, credit merchant id and business name; UserId
 * is a non-nullable int that defaults to 0.
 */
using System;

namespace MobileApp.DAL
{
    public class USP_GetParentUserList_Result
    {
        
        public int UserId { get; set; }

        
        public string UserName { get; set; }

        
        public string EmailId { get; set; }

        
        public string CreditMerchantID { get; set; }

        public Nullable<long> ID { get; set; }

        public string MerchantBusinessName { get; set; }
    }
}
