/*
 * Entity row tracking one step of paying an order by OrderId. It holds the order totals, the
 * taxable and non-taxable (NT) amounts, food percentages, partial tax amounts and what remains to
 * be paid. Except TotalAmount, UserId and Id, all numeric columns are nullable, so arithmetic on
 * them needs defaults.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionOrderIdDetails
    {
        public Nullable<decimal> ActualPartialAmount { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<decimal> FoodPercentage { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> NonFoodPercentage { get; set; }
        public string OrderId { get; set; }
        public Nullable<decimal> PartialMunicipalTaxAmount { get; set; }
        public Nullable<decimal> PartialReducedStateTaxAmount { get; set; }
        public Nullable<decimal> PartialServiceTaxAmount { get; set; }
        public Nullable<decimal> PartialStateTaxAmount { get; set; }
        /// <summary>
        /// Person is nullable here but a plain int on SplitPaymentDetails, so joining the two by
        /// OrderId and Person needs a null check.
        /// </summary>
        public Nullable<int> Person { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> RemainingAmount { get; set; }
        /// <summary>
        /// The NT columns pair with RemainingAmount and TotalAmount as their non-taxable
        /// counterparts, and each may be null independently.
        /// </summary>
        public Nullable<decimal> RemainingAmountNT { get; set; }
        public Nullable<decimal> ServiceTaxPercentage { get; set; }
        public Nullable<decimal> StateTax { get; set; }
        public Nullable<decimal> TaxableAmount { get; set; }
        public string TenderType { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        /// <summary>
        /// TotalAmount is the only non-nullable money column and reads as 0 when never set.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public Nullable<decimal> TotalAmountNT { get; set; }
        public Nullable<decimal> TotalPartialAmount { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public Nullable<decimal> TransactionAmountRemaining { get; set; }
        public string Transactiontype { get; set; }
        /// <summary>
        /// The name TransactonId is used as it stands. It is a string, unlike the int TransactionID
        /// on TransactionInfo.
        /// </summary>
        public string TransactonId { get; set; }
        public int UserId { get; set; }
        public int Id { get; set; }
    }
}
