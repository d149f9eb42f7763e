/*
 * Defines pricing bounds for one product: fee, amount and rate each come in five nullable integer
 * fields named absolute minimum, minimum, default, maximum and absolute maximum, alongside product
 * name and type, override and cart-display flags, and purchase, occurrence, group and category
 * text.
 */
namespace BatchCloseOut.Entities
{
    public class MasterPFACPricing
    {
        public int Id { get; set; }
        public int? ProductId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nothing in this class checks that the five bounds of a group are in ascending order or
        /// that the default lies between them.
        /// </summary>
        public int? FeeMinAbsolute { get; set; }
        public int? FeeMin { get; set; }
        public int? FeeDefault { get; set; }
        public int? FeeMax { get; set; }
        public int? FeeMaxAbsolute { get; set; }
        public int? MinAmountAbsolute { get; set; }
        public int? MinAmt { get; set; }
        public int? DefaultAmt { get; set; }
        public int? MaxAmt { get; set; }
        public int? MaxAmountAbsolute { get; set; }
        public int? Quantity { get; set; }
        public int? RateMinAbsolute { get; set; }
        public int? RateMin { get; set; }
        public int? RateDefault { get; set; }
        public int? RateMax { get; set; }
        public int? RateMaxAbsolute { get; set; }
        public string ProductName { get; set; }
        public string ProductType { get; set; }
        /// <summary>
        /// IsOverride and Override are two separate bool fields, both false unless set.
        /// </summary>
        public bool IsOverride { get; set; }
        public bool Override { get; set; }
        public bool Showoncart { get; set; }
        public string PurchaseType { get; set; }
        public string Occurrencetype { get; set; }
        public string GroupName { get; set; }
        public string PricingTypeCategory { get; set; }
    }
}
