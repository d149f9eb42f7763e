/*
 * Flat transaction row that closely mirrors TransactionInfo but has no navigation properties,
 * drops the claim, refund, sync and channel fields, and adds a Status string. Several types differ
 * from TransactionInfo, so values cannot always be copied member to member without conversion.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TransactionInfo1
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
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
        /// The tax percents and NonTaxableTransAmount are non-nullable here, so they read 0 when
        /// unset and cannot record a missing value; when copying from TransactionInfo's nullable
        /// versions, use ?? 0 or GetValueOrDefault().
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled stays a nullable bool, so compare it with == true rather than using it
        /// directly as a condition.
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
        public Nullable<int> MerchantTypeId { get; set; }
        public string IPAddress { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string EmvData { get; set; }
        /// <summary>
        /// PosData here is Posdata in TransactionInfo, so a case-sensitive name match, which is the
        /// default for reflection's GetProperty, will not pair them.
        /// </summary>
        public string PosData { get; set; }
        /// <summary>
        /// BatchNo is kept but BatchDate and SettlementTime are not, so batch timing cannot be read
        /// from this type.
        /// </summary>
        public Nullable<int> BatchNo { get; set; }
        /// <summary>
        /// Status is a free-form string, and this class defines no set of allowed values.
        /// </summary>
        public string Status { get; set; }
    }
}
