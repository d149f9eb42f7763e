/*
 * Carries a merchant account profile keyed by the long ProfileID; UserID and both timestamps are
 * nullable, so a profile can exist without a linked user or recorded dates.
 */
using System;

namespace MobileApp.DAL
{
    public class JalrazoMerchantAccountProfile
    {
        public long ProfileID { get; set; }
        public Nullable<long> UserID { get; set; }
        public string Elvibex_Seller_ID { get; set; }
        public string Industry_SE_Number { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string Merchant_Name { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public string MerchantLegalName { get; set; }
    }
}
