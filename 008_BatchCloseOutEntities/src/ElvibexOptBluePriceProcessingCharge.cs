using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// One charge line under an ElvibexOptBluePricingStructure. ElvibexOptBluePricingStructureId is
    /// non-nullable, so every charge must belong to a structure.
    /// </summary>
    public class ElvibexOptBluePriceProcessingCharge
    {
        public long ID { get; set; }
        public long ElvibexOptBluePricingStructureId { get; set; }
        public decimal? ElvibexQualCredit { get; set; }
        public decimal? ElvibexOtherVolume { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue, not null.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public virtual ElvibexOptBluePricingStructure ElvibexOptBluePricingStructure { get; set; }
    }
}
