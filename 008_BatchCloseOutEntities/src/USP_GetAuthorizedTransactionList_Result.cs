/*
 * Carries one authorized transaction with the data later steps may need: merchant contact and
 * country, amounts and tax rates, card and EMV fields, batch and settlement data, claim and
 * chargeback fields, and reauthorization counters. The class only stores values and links no
 * property to another, so Total is not computed from TransactionAmount and the taxes. Every
 * property of usp_GetAuthNumber_Result also appears here with the same name and type, so values
 * copy between the two by name without conversion.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class USP_GetAuthorizedTransactionList_Result
    {
        /// <summary>
        /// DueDayToReauthorize and RemainingCaptureDays are int?, so null means no value and
        /// differs from 0. Arithmetic on them lifts to null, e.g. RemainingCaptureDays - 1 is null,
        /// not -1, when the property is null.
        /// </summary>
        public Nullable<int> DueDayToReauthorize { get; set; }
        public Nullable<int> RemainingCaptureDays { get; set; }
        public string MerchantEmailId { get; set; }
        public string MerchantUserName { get; set; }
        public string MerchantCountryCode { get; set; }
        public string AC { get; set; }
        public Nullable<int> AuthCnt { get; set; }
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are strings kept beside the typed TransactionDateTime,
        /// UTCTransactionDateTime and DateLocalTransaction. The class never keeps them in step, and
        /// comparing the strings orders them by characters, not by time.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Amounts here mix double? (TransactionAmount, taxes, Total) with decimal and decimal?
        /// (tax percents, FoodTransactionAmount, TipAmount, ChargeBackAmount). C# has no implicit
        /// conversion between double and decimal, so combining them needs an explicit cast, and a
        /// double cannot hold values such as 0.1 exactly.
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
        public decimal ServiceTaxPercent { get; set; }
        /// <summary>
        /// NonTaxableTransAmount is double? while NonTaxableAmount further down is decimal?. They
        /// are separate properties, so setting one leaves the other unchanged.
        /// </summary>
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled is bool?, so it cannot be used directly as an if condition. When it is null,
        /// IsSettled == true and IsSettled == false are both false.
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
        public Nullable<bool> IsElvibex { get; set; }
        public string FullClaimDescription { get; set; }
        public string TransactionClaimDocPath { get; set; }
        public Nullable<bool> IsClaim { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public Nullable<decimal> ChargeBackAmount { get; set; }
        public string ResonForPartialCredit { get; set; }
        /// <summary>
        /// IsRefunded and IsRefund are two independent non-nullable bools, each false unless set.
        /// </summary>
        public bool IsRefunded { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        /// <summary>
        /// FoodTransactionAmount is a non-nullable decimal, like ServiceTaxPercent, and
        /// AdditionalAmount is a non-nullable double, so an absent value reads as 0, not null.
        /// </summary>
        public decimal FoodTransactionAmount { get; set; }
        public bool IsManualTransaction { get; set; }
        public Nullable<System.DateTime> ManualTransactionDate { get; set; }
        public Nullable<bool> IsEcom { get; set; }
        public bool IsSynced { get; set; }
        public bool IsMerchantSynced { get; set; }
        public Nullable<System.DateTime> SettlementTime { get; set; }
        public string RequestFrom { get; set; }
        public string Server { get; set; }
        public string ICCData { get; set; }
        public string Track2Data { get; set; }
        public string EncryptedPin { get; set; }
        public string SMID { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public string AcquirerRefData { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public string Level2ReferanceNumber { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
        public string CloverGeneratedId { get; set; }
        public Nullable<decimal> NonTaxableAmount { get; set; }
        public Nullable<decimal> TaxableAmount { get; set; }
        public Nullable<int> Transactionfrom { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public Nullable<bool> IsClover { get; set; }
        public string ECI { get; set; }
        public string CAVV { get; set; }
        public string XID { get; set; }
        public string ZipCode { get; set; }
        public bool IsRefund { get; set; }
        public bool IsReauthorized { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public Nullable<bool> IsPinlessDebit { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
    }
}
