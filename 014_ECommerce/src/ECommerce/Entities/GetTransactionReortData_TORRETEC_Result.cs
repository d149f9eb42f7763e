/*
 * Holds one transaction report row with the same members as GetTransactionReortData_Result except
 * the final type string. Amounts and taxes are nullable doubles, and SystemTrace is a plain int.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetTransactionReortData_TORRETEC_Result
    {
        public Nullable<long> RowNumber { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// SystemTrace is the only non-nullable number, so it reads 0 when unset.
        /// </summary>
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public string CardNumber { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        /// <summary>
        /// ServiceTax and NonTaxableTransAmount are nullable, so 0 and null must be told apart when
        /// reporting.
        /// </summary>
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public string DeviceSerialNo { get; set; }
    }
}
