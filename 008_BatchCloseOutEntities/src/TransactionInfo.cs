/*
 * Holds one card transaction and everything recorded for it: amounts and taxes, card and device
 * data, chip fields, batch and settlement state, claim and refund details, and channel flags. The
 * constructor starts TransactionResponses as an empty set, and three virtual navigation properties
 * link the row to its IVULoto, User and responses. Amounts mix double and decimal types and many
 * flags are nullable bools, so callers must convert and null-check explicitly.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class TransactionInfo
    {
        public TransactionInfo()
        {
            // An empty HashSet means TransactionResponses is never null on a new instance; adding
            // a response the set already treats as equal keeps only one copy.
            this.TransactionResponses = new HashSet<TransactionResponse>();
        }
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are strings, separate from the nullable TransactionDateTime and
        /// UTCTransactionDateTime fields, and nothing in this class keeps them in agreement.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// These amounts are double?, while TipAmount, TaxableAmount and NonTaxableAmount are
        /// decimal?, so adding across them needs an explicit cast, and a double cannot hold 0.1
        /// exactly.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        /// <summary>
        /// Nullable id kept alongside the IVULoto navigation property below.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// Non-nullable double, so an unset value reads 0 rather than null, unlike the tax fields
        /// above.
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
        /// StateTaxPercent and MunicipalTaxPercent are nullable but ServiceTaxPercent is not;
        /// copying into TransactionInfo1, where all three are plain decimal, needs ?? 0 or .Value,
        /// and .Value throws InvalidOperationException on null.
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        /// <summary>
        /// NonTaxableTransAmount (double?) and NonTaxableAmount (decimal?) both exist on this
        /// class, and nothing here keeps them equal.
        /// </summary>
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// Nullable bool: null, false and true are three separate states, so the check must be
        /// written as IsSettled == true rather than using the value directly as a condition.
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
        /// IsRefunded and IsRefund are two separate non-nullable flags, each defaulting to false.
        /// </summary>
        public bool IsRefunded { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public bool IsManualTransaction { get; set; }
        public Nullable<System.DateTime> ManualTransactionDate { get; set; }
        public Nullable<bool> IsEcom { get; set; }
        /// <summary>
        /// Both sync flags default to false on a new instance because they are non-nullable.
        /// </summary>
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
        /// <summary>
        /// Non-nullable int, so an unset value reads 0.
        /// </summary>
        public int EmployeeId { get; set; }
        public Nullable<bool> IsPANOnly { get; set; }
        public string TenderType { get; set; }
        public Nullable<bool> IsLevel3 { get; set; }
        /// <summary>
        /// Non-nullable double, unlike the decimal? TipAmount.
        /// </summary>
        public double SurchargeAmount { get; set; }
        public string NetworkLabel { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        public string ServerId { get; set; }
        public bool IsUSissureCard { get; set; }
        public Nullable<bool> IsReAuthAllowed { get; set; }
    
        /// <summary>
        /// These navigation properties are virtual, so a derived proxy type can override them to
        /// load related rows when first read.
        /// </summary>
        public virtual IVULoto IVULoto { get; set; }
        public virtual User User { get; set; }
        public virtual ICollection<TransactionResponse> TransactionResponses { get; set; }
    }
}
