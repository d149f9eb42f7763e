/*
 * Links an industry description and id to a nullable tiered value, an Elvibex fee class string and
 * a required pricing structure id.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class GetIndustryDetailWithFeeClass_Result
    {
        public string Description { get; set; }
        public int ID { get; set; }
        public Nullable<long> Tiered { get; set; }
        public string ElvibexFeeClass { get; set; }
        public long PricingStructureID { get; set; }
    }
}
