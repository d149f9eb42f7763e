/*
 * Plain settable data with no logic, holding the amounts, tax settings, tip values and split
 * options of a ticket split request.
 */
namespace EMVTalrivik.Business
{
    public class SplitPaymentTicketRequest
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
        /// <summary>
        /// A plain int with no range check, and nothing in this type ties it to SplitByPerson.
        /// </summary>
        public int NumberOfPerson { get; set; }
        public int IsBackwardSplitting { get; set; }
        public bool IsFullTip { get; set; }
        //To perform Take Back Tip Operation
        public int Person { get; set; }
        public decimal PersonTipAmount { get; set; }

        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
