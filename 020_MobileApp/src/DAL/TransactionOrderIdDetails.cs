/*
 * Records amounts and taxes tied to an order id and a transaction id, including partial and
 * remaining amounts, tip, tender type and a per-person count. It is a partial class of
 * auto-properties with no logic, so any relation among the total, partial and remaining values is
 * kept by the code that fills it.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class TransactionOrderIdDetails
    {
        public int Id { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// TransactonId is a string, unlike the int TransactionID on TransactionInfo, so matching
        /// the two needs a conversion.
        /// </summary>
        public string TransactonId { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        /// <summary>
        /// TotalAmount is the only non-nullable decimal here and reads 0 when unset; every other
        /// amount is null until set.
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
        public Nullable<decimal> TipAmount { get; set; }
    }
}
