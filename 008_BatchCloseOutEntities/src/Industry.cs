/*
 * Holds an industry's name, SE_Number and region, together with three related collections.
 */
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class Industry
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a new Industry can be added to at once
        /// without null checks, though the public setters can still replace any of them with null.
        /// </summary>
        public Industry()
        {
            this.ElvibexOptBluePricingStructures = new HashSet<ElvibexOptBluePricingStructure>();
            this.MCCCodes = new HashSet<MCCCode>();
            this.SubBusinessCategories = new HashSet<SubBusinessCategory>();
        }

        public int ID { get; set; }
        public string IndustryName { get; set; }
        public string SE_Number { get; set; }
        public string Region { get; set; }

        public virtual ICollection<ElvibexOptBluePricingStructure> ElvibexOptBluePricingStructures { get; set; }
        public virtual ICollection<MCCCode> MCCCodes { get; set; }
        public virtual ICollection<SubBusinessCategory> SubBusinessCategories { get; set; }
    }
}
