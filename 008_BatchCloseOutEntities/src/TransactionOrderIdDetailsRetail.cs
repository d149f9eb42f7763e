/*
 * Carries one record of an order's transaction amounts, tax parts and percentages as settable
 * properties with no logic of its own. Any relation among totals, remainders and partial amounts
 * is therefore kept by the code that fills or reads it.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TransactionOrderIdDetailsRetail
    {
        public int Id { get; set; }
        public string OrderId { get; set; }
        public string TransactonId { get; set; }
        /// <summary>
        /// This is a nullable decimal, so null means no value was set, which is not the same as 0.
        /// Reading Value while it is null throws.
        /// </summary>
        public Nullable<decimal> TransactionAmount { get; set; }
        /// <summary>
        /// This is not nullable, so a newly constructed instance holds 0 here until it is set.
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
        public Nullable<int> Person { get; set; }
        public string Transactiontype { get; set; }
    }
}
