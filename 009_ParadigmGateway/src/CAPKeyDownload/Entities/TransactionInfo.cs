/*
 * Holds one transaction record as plain settable properties with no logic: amounts and taxes, card
 * and merchant IDs, device details, customer names, and timing values.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TransactionInfo
    {
        /// <summary>
        /// AdditionalAmount is a non-nullable double, so it reads 0 when unset, while the other
        /// amount and tax values are nullable and read null.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Date and Time are kept as strings next to the typed TransactionDateTime and
        /// UTCTransactionDateTime, and nothing in this class keeps the two forms consistent.
        /// </summary>
        public string Date { get; set; }
        public string Description { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
        public string EMailId { get; set; }
        public string FirstName { get; set; }
        public string Host { get; set; }
        /// <summary>
        /// Nullable, so a transaction with no IVULoto link holds null rather than 0.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public string InvoiceNumber { get; set; }
        public string LastName { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// Tax amounts are doubles but tax percentages are decimals, and ServiceTaxPercent alone is
        /// non-nullable, so arithmetic that mixes them needs explicit conversion.
        /// </summary>
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<decimal> StateTaxPercent { get; set; }
        /// <summary>
        /// An int here, while TransactionResponse.SystemTrace is a string, so matching the two
        /// needs a conversion.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TerminalID { get; set; }
        public string Time { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public int TransactionID { get; set; }
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public int UserId { get; set; }
    }
}
