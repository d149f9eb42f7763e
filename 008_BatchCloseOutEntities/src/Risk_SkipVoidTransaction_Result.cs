/*
 * Carries one card transaction row: merchant and terminal IDs, amounts and taxes, card and EMV
 * data, batch and settlement placement, claim and chargeback details, and device and app
 * information. The amounts mix types. Transaction, tax and total figures are nullable doubles,
 * while the tax percents, tip, taxable and chargeback amounts are decimals. C# has no implicit
 * conversion between double and decimal, so combining them needs an explicit cast.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_SkipVoidTransaction_Result
    {
        public int TransactionID { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Date and Time are strings, so ordering or comparing them depends on their text format;
        /// TransactionDateTime holds a typed value.
        /// </summary>
        public string Date { get; set; }

        public string Time { get; set; }

        public string Host { get; set; }

        public string MerchantID { get; set; }

        public string TerminalID { get; set; }

        public string AuthCode { get; set; }

        /// <summary>
        /// This is a nullable double. If either operand of a lifted sum is null, the result is
        /// null.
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
        /// This is a non-nullable int, so a missing trace number reads as 0.
        /// </summary>
        public int SystemTrace { get; set; }

        public string TransactionType { get; set; }

        public string PaymentMode { get; set; }

        public string PosEntryPinCapabilityMode { get; set; }

        /// <summary>
        /// This is a non-nullable double that reads 0 when unset, unlike the nullable amounts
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
        /// The two tax percents are nullable decimals, but ServiceTaxPercent below is a plain
        /// decimal, so only ServiceTaxPercent reads 0 when unset.
        /// </summary>
        public Nullable<decimal> StateTaxPercent { get; set; }

        public Nullable<decimal> MunicipalTaxPercent { get; set; }

        public decimal ServiceTaxPercent { get; set; }

        public Nullable<double> NonTaxableTransAmount { get; set; }

        /// <summary>
        /// This is nullable, so it has three states: null, false and true. A check such as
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

        /// <summary>
        /// This is a nullable decimal, while TransactionAmount is a nullable double, so comparing
        /// the two needs an explicit conversion.
        /// </summary>
        public Nullable<decimal> ChargeBackAmount { get; set; }

        public string ResonForPartialCredit { get; set; }

        /// <summary>
        /// IsRefunded and IsRefund further down are both plain booleans that default to false, and
        /// each is set on its own.
        /// </summary>
        public bool IsRefunded { get; set; }

        public Nullable<decimal> ReducedStateTax { get; set; }

        public decimal FoodTransactionAmount { get; set; }

        /// <summary>
        /// This flag is non-nullable, while ManualTransactionDate is nullable, so the flag can be
        /// true with no date.
        /// </summary>
        public bool IsManualTransaction { get; set; }

        public Nullable<System.DateTime> ManualTransactionDate { get; set; }

        public Nullable<bool> IsEcom { get; set; }

        public bool IsSynced { get; set; }

        public bool IsMerchantSynced { get; set; }
        /// <summary>
        /// This is a nullable DateTime; null means no settlement time was recorded.
        /// </summary>
        public Nullable<System.DateTime> SettlementTime { get; set; }

        public string RequestFrom { get; set; }

        public string Server { get; set; }

        public string ICCData { get; set; }

        public string Track2Data { get; set; }

        public string EncryptedPin { get; set; }

        public string SMID { get; set; }

        /// <summary>
        /// TipAmount, NonTaxableAmount and TaxableAmount are nullable decimals, separate from the
        /// nullable double NonTaxableTransAmount above.
        /// </summary>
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

        /// <summary>
        /// This is kept alongside TransactionDateTime and DateLocalTransaction; null means no UTC
        /// time was recorded.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }

        public Nullable<bool> IsPinlessDebit { get; set; }

        public Nullable<bool> IsSignatureDebit { get; set; }

        /// <summary>
        /// This is a non-nullable int and reads 0 when unset.
        /// </summary>
        public int EmployeeId { get; set; }

        public Nullable<bool> IsPANOnly { get; set; }

        public string TenderType { get; set; }

        public Nullable<bool> IsLevel3 { get; set; }

        /// <summary>
        /// This is a non-nullable double that reads 0 when unset.
        /// </summary>
        public double SurchargeAmount { get; set; }

        public string NetworkLabel { get; set; }

        public string DetailCardIndicator { get; set; }

        public string DetailCardProduct { get; set; }
    }
}
