/*
 * Entity for one stored card transaction, read and written through the context's TransactionInfo
 * set. Property names must match the conceptual model, so spellings such as MuncipalTax and
 * ElvibexTranscionId stay as they are unless the mapping changes with them. Nullable properties
 * hold database NULL. Non-nullable ones such as UserId, SystemTrace, TransactionID and Is3DSecure
 * are saved as 0 or false when never assigned.
 */
namespace ElvibexCertification.DAL
{
    using System;

    public partial class TransactionInfo
    {
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Date and Time are free-form strings kept beside the typed TransactionDateTime,
        /// UTCTransactionDateTime and DateLocalTransaction, and nothing in this class keeps them
        /// consistent.
        /// </summary>
        public string Date { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// Tax and total amounts are double? while the tax percentages below are decimal?, so
        /// arithmetic that mixes them needs an explicit cast.
        /// </summary>
        public double? MuncipalTax { get; set; }
        public double? SalesTax { get; set; }
        public string TerminalID { get; set; }
        public string Time { get; set; }
        public double? Total { get; set; }
        public double? TransactionAmount { get; set; }
        public int UserId { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// SystemTrace is an int here but a string on TransactionResponse and ElvibexResponseField,
        /// so copying between them needs a parse or a format.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public double? AdditionalAmount { get; set; }
        public DateTime? TransactionDateTime { get; set; }
        public DateTime? UTCTransactionDateTime { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public decimal? StateTaxPercent { get; set; }
        public decimal? MunicipalTaxPercent { get; set; }
        public double? NonTaxableTransAmount { get; set; }
        public double? ServiceTax { get; set; }
        public decimal? ServiceTaxPercent { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int? PinFlag { get; set; }
        public string ApplicationType { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string Posdata { get; set; }
        public string EmvData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public DateTime? DateLocalTransaction { get; set; }
        /// <summary>
        /// IsElvibex and IsRetail are nullable, so a missing value reads as null rather than false,
        /// unlike Is3DSecure further down.
        /// </summary>
        public bool? IsElvibex { get; set; }
        public string DebitType { get; set; }
        public string IPAddress { get; set; }
        public string CountryCode { get; set; }
        public decimal? ReducedStateTax { get; set; }
        public decimal? FoodTransactionAmount { get; set; }
        public bool? IsRetail { get; set; }
        public string ECI { get; set; }
        public string CAVV { get; set; }
        public string XID { get; set; }
        public bool Is3DSecure { get; set; }
        public bool? IsPANOnly { get; set; }
        public int? EmployeeId { get; set; }
        public string ServerId { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        /// <summary>
        /// IVULotoID may be NULL, while TransactionID below is a plain int and defaults to 0 when
        /// unset.
        /// </summary>
        public int? IVULotoID { get; set; }
        public int TransactionID { get; set; }
        public string AdditionalResponseData { get; set; }
    }
}
