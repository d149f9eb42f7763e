/*
 * Carries one chargeback record per instance: transaction identifiers, amounts and taxes, customer
 * and card details, chip-card fields, batch data and claim text. Every member is a public
 * auto-property and the class has no logic. Value-type members that may be absent are declared
 * Nullable, so callers check HasValue or use GetValueOrDefault before doing arithmetic with them.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_ChargeBackDetails_Result
    {
        public int UserId { get; set; }
        public int TransactionID { get; set; }
        /// <summary>
        /// Date is a string while TransactionDateTime is a nullable DateTime, and nothing in this
        /// class keeps the two in step, so each has to be read on its own.
        /// </summary>
        public string Date { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// The amounts are double while the tax percents further down are decimal, and C# has no
        /// implicit conversion between the two. For example, TransactionAmount 10.0 and
        /// StateTaxPercent 11.5m need an explicit cast to one type before they can be multiplied.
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
        /// AdditionalAmount is not nullable, so an unset instance reports 0 for it rather than
        /// null, unlike the amounts around it.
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
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        /// <summary>
        /// ServiceTaxPercent is the one tax percent that is not nullable, so it reads 0 when unset,
        /// while StateTaxPercent and MunicipalTaxPercent read null.
        /// </summary>
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled is a nullable bool, and a test such as IsSettled == true is false for both
        /// false and null, so an unset value reads as not settled.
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
        public Nullable<int> BatchNo { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public string CountryCode { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string Posdata { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string EmvData { get; set; }
        public string FullClaimDetail { get; set; }
        public string TransactionClaimDocPath { get; set; }
        /// <summary>
        /// isclaim is a nullable bool like IsSettled. The claim detail, description and document
        /// path around it are plain strings, and each of them can be null on its own.
        /// </summary>
        public Nullable<bool> isclaim { get; set; }
        public string FullClaimDescription { get; set; }
    }
}
