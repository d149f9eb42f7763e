/*
 * Property bag for a merchant account profile, keyed by a long ProfileID, with an optional user
 * link and optional created and updated timestamps; it holds no logic or validation.
 */
using System;

namespace BatchCloseOut.Entities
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
