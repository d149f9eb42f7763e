/*
 * Groups the inputs of a partial payment: amounts and tax values as decimals, on/off switches as
 * bools, and order, merchant and terminal identifiers. It only stores values, so an unset decimal
 * reads 0 and an unset bool reads false, and a caller that omits a tax value gets zero rather than
 * an error.
 */
namespace EMVRestaurant.Business
{
    public class PartialPaymentRequest
    {
        public int UserId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal FoodAmount { get; set; }
        public bool IsTaxEnable { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal PartialAmount { get; set; }
        public decimal ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public string TaxType { get; set; }
        public string OrderId { get; set; }
        public bool IsPartial { get; set; }
        public bool SplitByAmount { get; set; }
        public decimal TipAmount { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public bool IsNontaxable { get; set; }
        public int Person { get; set; }
        public bool IsSubPartial { get; set; }
        public decimal SubPartialAmount { get; set; }
        /// <summary>
        /// Unlike the other switches in this class, this one is an int, so it accepts any integer
        /// rather than only true or false.
        /// </summary>
        public int IsBackwardSplitting { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }

    }
}
