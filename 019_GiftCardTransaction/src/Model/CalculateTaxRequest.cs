/*
 * Bundles the inputs of a tax calculation: amounts, the state, municipal, reduced-state and
 * service tax values, and switches for partial, sub-partial, non-taxable and split handling. It
 * holds no logic, so unset members keep their defaults of 0, false or null.
 */
namespace GiftCardTransaction.Model
{
    public class CalculateTaxRequest
    {
        public int UserId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal FoodAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal PartialAmount { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public bool IsNontaxable { get; set; }
        public decimal ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public string TaxType { get; set; }
        public string OrderId { get; set; }
        public bool IsPartial { get; set; }
        public bool IsTaxEnable { get; set; }
        public int Person { get; set; }
        public bool IsSubPartial { get; set; }
        public decimal SubPartialAmount { get; set; }
        /// <summary>
        /// An int, unlike the bool switches around it, so callers pass a number here rather than
        /// true or false.
        /// </summary>
        public int IsBackwardSplitting { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
    }
}
