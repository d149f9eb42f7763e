/*
 * Carries one row of an auth-and-capture report: trace number, time, card issuer, transaction
 * type, card number digits, total, taxes, tip and food amount. Every value-type field is nullable,
 * so a missing column reads as null.
 */
namespace EMVRestaurant.Entities
{
    using System;

    public class AdvanceReportAuthCapture_Result
    {
        public Nullable<int> SystemTrace { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string CardNumberDigits { get; set; }
        /// <summary>
        /// Total is a double while the tax, tip and food amounts are decimals, so adding them
        /// together needs an explicit conversion.
        /// </summary>
        public Nullable<double> Total { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> MunicipalTax { get; set; }
        public Nullable<decimal> ServiceTax { get; set; }
        public Nullable<decimal> SalesTax { get; set; }
        public Nullable<decimal> TipAmonut { get; set; }
        public Nullable<decimal> FoodTransactionAmount { get; set; }
    }
}
