/*
 * Holds a base rate for an industry type and card type, split by credit or not, as both a fixed
 * amount and a percentage.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Payout_PlanCodeBaseRateERR
    {
        public int Id { get; set; }
        public string IndustryType { get; set; }
        public string CardType { get; set; }
        public bool IsCredit { get; set; }
        public decimal BaseRateAmount { get; set; }
        public decimal BaseRatepercentage { get; set; }
        /// <summary>
        /// Only IsUS is nullable; IsCredit and both rates are value types that read false and 0
        /// when unset.
        /// </summary>
        public Nullable<bool> IsUS { get; set; }
    }
}
