/*
 * Holds one template row of bundled pricing values keyed by average transaction text, card and
 * bundle type, with a pricing type id.
 */
namespace BatchCloseOut.Entities
{
    public class BundledTemplate
    {
        public long ID { get; set; }
        public string AverageTransaction { get; set; }
        public string CreditCard { get; set; }
        public string BundleType { get; set; }
        public decimal? QualifiedRate { get; set; }
        public decimal? TransactionFee { get; set; }
        public decimal? OtherPercentFee { get; set; }
        public long PricingTypeID { get; set; }
        /// <summary>
        /// Nullable int, so a template may have no condition; the name starts in lower case, which
        /// matters when mapping by name.
        /// </summary>
        public int? pricingTemplateConditionId { get; set; }
        
    }
}
