/*
 * Groups processing charges under one pricing structure tied to an industry through BusinessCatId.
 * The constructor fills the charge collection with an empty HashSet, so a new instance never
 * starts with it null.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class ElvibexOptBluePricingStructure
    {
        public ElvibexOptBluePricingStructure()
        {
            ElvibexOptBluePriceProcessingCharges = new HashSet<ElvibexOptBluePriceProcessingCharge>();
        }

        public long ID { get; set; }
        public int BusinessCatId { get; set; }
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }

        public virtual ICollection<ElvibexOptBluePriceProcessingCharge> ElvibexOptBluePriceProcessingCharges { get; set; }
        public virtual Industry Industry { get; set; }
    }
}
