/*
 * Stores a Level string for a user and merchant unique ID. CreatedOn is non-nullable, so an unset
 * value reads as DateTime.MinValue.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Merchant_RiskLevel
    {
        public int ID { get; set; }
        public int? UserID { get; set; }
        public long? MerchantUniqueID { get; set; }
        public string Level { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
