/*
 * Holds one payment transaction as a flat record: amounts and taxes, card and terminal data,
 * settlement, claim and chargeback state, and device and app details. Apart from the constructor
 * it has no logic; every value is read and written through auto-properties, so any rule linking
 * fields is kept by the code that uses the class. The class is partial, so other declarations of
 * TransactionInfo in the same namespace and assembly may add members. Its responses sit in the
 * TransactionResponse collection, and IVULoto and User each hold a single related object.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        /// <summary>
        /// The constructor sets TransactionResponse to an empty HashSet so a new instance can take
        /// responses with Add at once, with no null check. Because that property is virtual, the
        /// assignment calls an overridable member from a constructor, which the CA2214 suppression
        /// silences; an overriding setter in a derived type runs before that type's own constructor
        /// body.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public TransactionInfo()
        {
            this.TransactionResponse = new HashSet<TransactionResponse>();
        }
    
        /// <summary>
        /// TransactionID and UserId are non-nullable ints, so an unset instance holds 0 in both,
        /// and the type alone cannot tell that 0 from a real value.
        /// </summary>
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are strings kept apart from the typed TransactionDateTime and
        /// UTCTransactionDateTime below; nothing here keeps them in step, so code that reads them
        /// must parse and match formats itself.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// C# lifts + on nullable operands: if TransactionAmount is 10.0 and SalesTax is null,
        /// TransactionAmount + SalesTax is null, not 10.0, so use ?? 0 where a missing tax should
        /// count as zero. Total is its own field and nothing here computes it from the parts.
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
        /// SystemTrace is an int here, while TransactionResponse.SystemTrace is a string, so
        /// comparing the two needs a conversion.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount, like SurchargeAmount below, is a plain double that reads 0 when unset,
        /// unlike the nullable amounts above.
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
        /// The percentage fields are decimal while the amounts above are double; C# has no implicit
        /// conversion between them, so TransactionAmount * (double)StateTaxPercent needs the cast,
        /// and that cast throws InvalidOperationException when StateTaxPercent is null, so handle
        /// null first.
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }
        public Nullable<decimal> MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<double> NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled and the other Nullable&lt;bool&gt; flags have three states; if (x.IsSettled)
        /// does not compile, so callers choose how null reads, e.g. IsSettled == true treats null
        /// as not settled.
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
        /// IsRefunded and IsRefund below are separate non-nullable flags; both start false and
        /// nothing here ties one to the other.
        /// </summary>
        public bool IsRefunded { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        /// <summary>
        /// FoodTransactionAmount is a non-nullable decimal that reads 0 when unset, while
        /// ReducedStateTax just above is null until set.
        /// </summary>
        public decimal FoodTransactionAmount { get; set; }
        public bool IsManualTransaction { get; set; }
        public Nullable<System.DateTime> ManualTransactionDate { get; set; }
        public Nullable<bool> IsEcom { get; set; }
        /// <summary>
        /// IsSynced and IsMerchantSynced are plain bools, so a new instance starts as false in
        /// both.
        /// </summary>
        public bool IsSynced { get; set; }
        public bool IsMerchantSynced { get; set; }
        public string Level2ReferanceNumber { get; set; }
        public Nullable<bool> Is3DSecure { get; set; }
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
        public string CloverGeneratedId { get; set; }
        /// <summary>
        /// NonTaxableAmount here is decimal while NonTaxableTransAmount above is double; they are
        /// distinct properties, and moving a value between them needs an explicit cast.
        /// </summary>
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
        public int EmployeeId { get; set; }
        public Nullable<bool> IsPANOnly { get; set; }
        public string TenderType { get; set; }
        public Nullable<bool> IsLevel3 { get; set; }
        public double SurchargeAmount { get; set; }
        public string NetworkLabel { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        public string ServerId { get; set; }
        public bool IsUSissureCard { get; set; }
        public Nullable<bool> IsReAuthAllowed { get; set; }
    
        /// <summary>
        /// IVULoto, TransactionResponse and User are virtual, so a derived type can override their
        /// accessors; the nullable IVULotoID above is a separate int property.
        /// </summary>
        public virtual IVULoto IVULoto { get; set; }
        /// <summary>
        /// TransactionResponse keeps a public setter, which the CA2227 suppression allows;
        /// assigning a new set discards the HashSet made in the constructor, and assigning null
        /// makes later Add calls throw NullReferenceException.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<TransactionResponse> TransactionResponse { get; set; }
        public virtual User User { get; set; }
    }
}
