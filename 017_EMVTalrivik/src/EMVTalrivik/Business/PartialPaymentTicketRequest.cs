/*
 * Holds the inputs of a partial-payment ticket request as plain settable properties, with no
 * validation or logic of its own; an unset member keeps its language default: 0 for numbers, false
 * for flags and null for strings.
 */
using System;

namespace EMVTalrivik.Business
{
    public class PartialPaymentTicketRequest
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

        //New parameters added to perform Take Back Tip and Void operation on Ticket Only Transactions
        public bool SplitByAmount { get; set; }
        public decimal TipAmount { get; set; }


        //Added to perform Non Taxable Ticket Only Transactions
        public decimal NonTaxableAmount { get; set; }
        /// <summary>
        /// The t in IsNontaxable is lower-case here, while the response type spells it IsNonTaxable
        /// and types it int.
        /// </summary>
        public bool IsNontaxable { get; set; }

        public int Person { get; set; }
        public bool IsSubPartial { get; set; }
        public decimal SubPartialAmount { get; set; }
        /// <summary>
        /// Typed int, unlike the bool flags beside it, so it can hold any integer rather than only
        /// true or false.
        /// </summary>
        public int IsBackwardSplitting { get; set; }

        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
