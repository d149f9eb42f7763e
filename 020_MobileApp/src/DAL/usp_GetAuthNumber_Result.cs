/*
 * Holds one authorization transaction row with card, terminal, tax and network response fields as
 * plain auto-properties and no logic. Amounts are a mix of double?, non-nullable double and
 * decimal percentages. Dates appear both as strings and as DateTime?. Callers must convert
 * explicitly when combining them.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetAuthNumber_Result
    {
        /// <summary>
        /// Property names must match the procedure's result columns exactly, including spellings
        /// such as MuncipalTax and ElvibexTranscionId.
        /// </summary>
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are plain strings, separate from TransactionDateTime and
        /// DateLocalTransaction. Using them as a moment in time needs parsing with a known format,
        /// and a null or malformed string fails that parse.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// TransactionAmount, the three tax amounts and Total are double?. Adding them with one
        /// null operand yields null through lifted arithmetic, so a single missing tax makes the
        /// whole sum null.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// SystemTrace is a non-nullable int, so an unset value reads as 0 rather than null.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount and NonTaxableTransAmount are non-nullable double and default to 0.0,
        /// unlike the double? amounts above.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The tax percentages are decimal while the tax amounts are double?. Computing an amount
        /// from a percent needs an explicit cast, for example (double)StateTaxPercent *
        /// TransactionAmount.Value.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public Nullable<int> PinFlag { get; set; }
        public string ApplicationType { get; set; }
        public string DebitType { get; set; }
        public Nullable<int> CardBinRange { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        public string IPAddress { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
    }
}
