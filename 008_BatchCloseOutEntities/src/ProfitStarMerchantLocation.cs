/*
 * One location under a ProfitStarMerchant; ProfitStarMerchantId is nullable, so a location row can
 * exist without a parent, and the ProfitStarMerchant navigation points to the parent when one is
 * set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarMerchantLocation
    {
        public long ID { get; set; }
        public long? ProfitStarMerchantId { get; set; }
        public bool? LocationEnabled { get; set; }
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? LocationNumber { get; set; }

        public virtual ProfitStarMerchant ProfitStarMerchant { get; set; }
    }
}
