/*
 * Holds one transaction row as settable properties with no logic of their own. The row combines
 * processor reply fields, tax amounts and rates, customer and card details, and device and
 * chip-read values. Amounts are double while the three tax rates are decimal. Several amounts are
 * Nullable<double>, so callers must check HasValue before reading Value, which throws when the
 * column came back null.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USP_CheckForRefundRequest_Result
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// C# has no operator that mixes decimal and double, so deriving a tax amount from
        /// TransactionAmount and StateTaxPercent needs an explicit cast on one side.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// Unlike the nullable amounts above, AdditionalAmount and NonTaxableTransAmount are plain
        /// double, so an unset value reads as 0 and cannot be told apart from a real zero.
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
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled has three states: true, false, or null when no value was set. A test such as
        /// IsSettled == true treats null as not settled.
        /// </summary>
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
        public string PosData { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string MessageReasonCode { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// DateLocalTransaction is kept as a string here, whereas usp_GetAuthNumber_Result types
        /// the same name as Nullable&lt;DateTime&gt;, so copying between the two needs parsing or
        /// formatting.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string MessageTypeID { get; set; }
        public string TransactionMedia { get; set; }
        public string EMVData { get; set; }
    }
}
