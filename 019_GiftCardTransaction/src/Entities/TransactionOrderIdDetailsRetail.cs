/*
 * Holds one transaction recorded against an order: amounts with their remaining values, each tax
 * in full and for a partial payment, food and non-food percentages, tender and transaction types,
 * and the user.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    
    public partial class TransactionOrderIdDetailsRetail
    {
        public int Id { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// TransactonId is spelled as declared and is a string, unlike the numeric ids elsewhere.
        /// </summary>
        public string TransactonId { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        /// <summary>
        /// TotalAmount is the only non-nullable amount here and reads 0 on a new instance;
        /// RemainingAmount and the other amounts start null.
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
        /// <summary>
        /// TotalAmountNT and RemainingAmountNT pair by name with TotalAmount and RemainingAmount,
        /// but both are nullable.
        /// </summary>
        public Nullable<decimal> TotalAmountNT { get; set; }
        public Nullable<decimal> RemainingAmountNT { get; set; }
        public Nullable<decimal> PartialServiceTaxAmount { get; set; }
        public Nullable<decimal> TransactionAmountRemaining { get; set; }
        /// <summary>
        /// Person is a nullable int; Transactiontype below differs only in letter case from
        /// TransactionType on other types.
        /// </summary>
        public Nullable<int> Person { get; set; }
        public string Transactiontype { get; set; }
    }
}
