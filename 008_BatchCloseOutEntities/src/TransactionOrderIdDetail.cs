/*
 * Tracks payment of an order, possibly in parts, with totals, remaining amounts, tax splits, food
 * and non-food percentages, and per-part tax amounts.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TransactionOrderIdDetail
    {
        public int Id { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// TransactonId is a string while TransactionInfo.TransactionID is an int, so joining the
        /// two needs parsing or formatting.
        /// </summary>
        public string TransactonId { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        /// <summary>
        /// TotalAmount is the only non-nullable amount here and reads 0 when unset; the other
        /// amounts are nullable, and arithmetic with a null operand yields null, so 100m - null is
        /// null.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public Nullable<decimal> RemainingAmount { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public int UserId { get; set; }
        public string TenderType { get; set; }
        public Nullable<decimal> ServiceTaxPercentage { get; set; }
        public Nullable<decimal> FoodPercentage { get; set; }
        public Nullable<decimal> NonFoodPercentage { get; set; }
        public Nullable<decimal> ActualPartialAmount { get; set; }
        public Nullable<decimal> PartialStateTaxAmount { get; set; }
        public Nullable<decimal> PartialMunicipalTaxAmount { get; set; }
        public Nullable<decimal> PartialReducedStateTaxAmount { get; set; }
        public Nullable<decimal> TotalPartialAmount { get; set; }
        public Nullable<decimal> TaxableAmount { get; set; }
        public Nullable<decimal> TotalAmountNT { get; set; }
        public Nullable<decimal> RemainingAmountNT { get; set; }
        public Nullable<decimal> PartialServiceTaxAmount { get; set; }
        public Nullable<decimal> TransactionAmountRemaining { get; set; }
        /// <summary>
        /// Nullable int, with no range enforced here.
        /// </summary>
        public Nullable<int> Person { get; set; }
        public string Transactiontype { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
    }
}
