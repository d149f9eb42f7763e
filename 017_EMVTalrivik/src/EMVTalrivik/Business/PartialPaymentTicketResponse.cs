/*
 * Plain settable data with no logic, holding amounts per tax kind, the percentages beside them,
 * running totals, tip and status fields for an order; an unset member keeps its language default.
 */
using System;

namespace EMVTalrivik.Business
{
    public class PartialPaymentTicketResponse
    {
        public int UserId { get; set; }
        public string OrderId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// The only nullable amount in this type, so a reader must handle null, unlike
        /// RemainingAmountNT, which is a plain decimal that defaults to 0.
        /// </summary>
        public Nullable<decimal> RemainingAmount { get; set; }
        public decimal TotalPartialAmount { get; set; }
        public decimal ActualPartialAmount { get; set; }
        public decimal PartialStateTaxAmount { get; set; }
        public decimal PartialMunicipalTaxAmount { get; set; }
        public decimal PartialReducedStateTaxAmount { get; set; }
        public decimal PartialServiceTaxAmount { get; set; }
        public decimal StateTaxPercentage { get; set; }
        public decimal MunicipalTaxPercentage { get; set; }
        public decimal ReducedStateTaxPercentage { get; set; }
        public decimal ServiceTaxPercentage { get; set; }
        public decimal FoodPercentage { get; set; }
        public decimal NonFoodPercentage { get; set; }
        public decimal TipAmount { get; set; }
        public string TaxType { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// IsPaymentCompleted, IsNonTaxable and IsBackwardSplitting are ints rather than bools, so
        /// nothing here limits them to 0 and 1.
        /// </summary>
        public int IsPaymentCompleted { get; set; }
        public decimal TransactionAmountRemaining { get; set; }
        public int Person { get; set; }
        public decimal TotalAmountNT { get; set; }
        public decimal RemainingAmountNT { get; set; }
        public int IsNonTaxable { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public int IsBackwardSplitting { get; set; }

        //For Back End Tip Splitting. For keeping track of Tip on Back End
        public decimal TotalTip { get; set; }
        public decimal TotalStateTax { get; set; }
        public decimal TotalMunicipalTax { get; set; }
        public decimal TotalReducedStateTax { get; set; }
        public decimal TotalServicetax { get; set; }

    }
}
