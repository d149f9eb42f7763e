/*
 * Holds one payment transaction as a flat set of public auto-properties. These cover merchant and
 * terminal IDs, amounts and tax parts, card and chip data, batch, settlement, claim and refund
 * flags, and device and app details, plus links to its owning User, an IVULoto record and its
 * TransactionResponse rows. The class has no behaviour beyond its constructor, and being partial,
 * other declarations may add members to it. Amounts mix double (TransactionAmount, the tax
 * amounts, Total, AdditionalAmount, SurchargeAmount) with decimal (tax percents, ChargeBackAmount,
 * TipAmount, FoodTransactionAmount), so code combining the two kinds needs an explicit conversion.
 */
namespace ECommerce.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        /// <summary>
        /// Starts each new instance with an empty TransactionResponse set, so callers can add
        /// responses at once without a null check; the User and IVULoto references still start out
        /// null.
        /// </summary>
        public TransactionInfo()
        {
            this.TransactionResponse = new HashSet<TransactionResponse>();
        }
    
        /// <summary>
        /// TransactionResponse carries a TransactionID field of the same int type alongside its
        /// TransactionInfo reference, which lets response rows be matched to this value.
        /// </summary>
        public int TransactionID { get; set; }
        /// <summary>
        /// UserId and the User reference are separate auto-properties; setting one does not update
        /// the other, so they can disagree until something sets both.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are strings, while TransactionDateTime, UTCTransactionDateTime and
        /// DateLocalTransaction are nullable DateTime values; nothing in this class keeps the text
        /// and DateTime forms in step.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Nullable amounts let null mean "not recorded" as distinct from 0; C# lifted arithmetic
        /// spreads null, so TransactionAmount 10.0 plus a null SalesTax gives null, not 10.0.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        /// <summary>
        /// Total is stored as its own value; the class never computes it from the amount and tax
        /// fields, so a sum of those fields may differ from it.
        /// </summary>
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// SystemTrace is a non-nullable int, so a new instance reads 0 until it is set.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount is a non-nullable double and reads 0 on a new instance, unlike the
        /// nullable amount fields above it.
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
        /// StateTaxPercent and MunicipalTaxPercent are nullable decimals, but ServiceTaxPercent on
        /// the line after them is a plain decimal that defaults to 0. Mixing them therefore needs
        /// ?? or lifted operators, e.g. null ?? 0m gives 0.
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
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
        /// IsRefunded and the later IsRefund are two separate bools, both false by default; setting
        /// one leaves the other unchanged.
        /// </summary>
        public bool IsRefunded { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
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
        /// <summary>
        /// A second refund flag next to IsReauthorized; like IsRefunded it defaults to false and is
        /// not tied to it.
        /// </summary>
        public bool IsRefund { get; set; }
        public bool IsReauthorized { get; set; }
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public Nullable<bool> IsPinlessDebit { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
        public Nullable<bool> IsPANOnly { get; set; }
        /// <summary>
        /// EmployeeId is a non-nullable int, so a transaction with no employee set reads 0.
        /// </summary>
        public int EmployeeId { get; set; }
        public string TenderType { get; set; }
        public Nullable<bool> IsLevel3 { get; set; }
        public double SurchargeAmount { get; set; }
        public string NetworkLabel { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        public string ServerId { get; set; }
        public bool IsUSissureCard { get; set; }
        public Nullable<bool> IsReAuthAllowed { get; set; }
        public string DirectoryServerTransId { get; set; }
        public string ThreeDSVersion { get; set; }
    
        /// <summary>
        /// The reference and collection properties are virtual, so a derived type can override
        /// them; IVULoto stays null until assigned, even when IVULotoID holds a value.
        /// </summary>
        public virtual IVULoto IVULoto { get; set; }
        public virtual User User { get; set; }
        /// <summary>
        /// This set is never null on a constructed instance, but it can be replaced through the
        /// public setter.
        /// </summary>
        public virtual ICollection<TransactionResponse> TransactionResponse { get; set; }
    }
}
