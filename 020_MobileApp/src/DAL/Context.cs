#pragma warning disable 1591

namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_GiftCardHeaderDetail_Result
    {
        /// <summary>
        /// Lifted operators pass null through. If Issued_Promotion is null, Issued_Promotion +
        /// Redeemed_Promotion is null even when the other count is 5. Totals need
        /// GetValueOrDefault(), which turns null into 0 and gives 0 + 5 = 5.
        /// </summary>
        public Nullable<int> Issued_Promotion { get; set; }
        public Nullable<int> Redeemed_Promotion { get; set; }
        public Nullable<decimal> Outstanding_Promotion { get; set; }
        public Nullable<int> Issued_Refund { get; set; }
        public Nullable<int> Redeemed_Refund { get; set; }
        public Nullable<decimal> Outstanding_Refund { get; set; }
        public Nullable<int> Issued_Credit { get; set; }
        public Nullable<int> Redeemed_Credit { get; set; }
        public Nullable<decimal> Outstanding_Credit { get; set; }
    }
    
    public partial class usp_GiftCardTransactionInfo_Result
    {
        /// <summary>
        /// TransactionID, SystemTrace, ReducedStateTax and FoodTransactionAmount are not nullable.
        /// A NULL in any of those columns makes materialization throw instead of giving a default
        /// value.
        /// </summary>
        public int TransactionID { get; set; }
        public string CardNumber { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Amounts and tax sums here are double, but the tax percentages and the last two amounts
        /// are decimal. C# has no implicit conversion between double and decimal, so combining
        /// TransactionAmount with FoodTransactionAmount needs a cast such as
        /// (decimal)TransactionAmount.Value.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string GiftCardMerchantAccNumber { get; set; }
        public Nullable<double> LeftBalance { get; set; }
        public string MerchantType { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string TaxCalculationType { get; set; }
        public Nullable<decimal> ServiceTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        public string GiftCardTransactionType { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<int> ServerId { get; set; }
        public string Controlnumber { get; set; }
        public Nullable<int> UserId { get; set; }
        public int SystemTrace { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
    
    public partial class usp_GiftCardWebReport_Result
    {
        public string GiftCardNumber { get; set; }
        /// <summary>
        /// SystemTrace is nullable here but a plain int in the transaction detail row. Copying from
        /// this row into that one needs a null check or GetValueOrDefault(), which maps null to 0.
        /// </summary>
        public Nullable<int> SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> MunicipalTax { get; set; }
        public Nullable<double> SaleTax { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<int> ServerId { get; set; }
        /// <summary>
        /// IsActive is bool?, so it cannot stand alone as an if condition. The test IsActive ==
        /// true is false for both false and null.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<double> Balance { get; set; }
        public string RedeemFrom { get; set; }
    }
}
#pragma warning restore 1591
