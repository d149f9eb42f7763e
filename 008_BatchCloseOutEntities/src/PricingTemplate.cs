/*
 * A named pricing template per merchant with its parameters in one string; ParentID is
 * non-nullable, so an unset parent reads as zero.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PricingTemplate
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string Ident { get; set; }
        public string Name { get; set; }
        public string TemplateType { get; set; }
        public string Params { get; set; }
        public DateTime CreatedDate { get; set; }
        public long ParentID { get; set; }
    }
}
