/*
 * Holds the inputs for splitting a bill: amounts and tax values, tip settings, the number of
 * persons and the current person, and merchant and terminal identifiers. NumberOfPerson and Person
 * are plain ints, so this class does not reject zero or negative values.
 */
namespace EMVRestaurant.Business
{
    public class SplitPaymentRequest
    {
        public int UserId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal FoodAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal TipAmount { get; set; }
        public decimal ServiceTax { get; set; }
        public bool IsServiceTax { get; set; }
        public bool IsTaxEnable { get; set; }
        public string TaxType { get; set; }
        public string OrderId { get; set; }
        public bool SplitByPerson { get; set; }
        public int NumberOfPerson { get; set; }
        /// <summary>
        /// An int, like the same member on the other request and response types, rather than a bool
        /// like IsFullTip beside it.
        /// </summary>
        public int IsBackwardSplitting { get; set; }
        public bool IsFullTip { get; set; }
        public int Person { get; set; }
        public decimal PersonTipAmount { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }

    }
}
