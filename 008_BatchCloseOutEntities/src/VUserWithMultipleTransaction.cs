/*
 * Holds one row of combined transaction, card, tax, settlement and user fields as settable
 * auto-properties with no logic or checks, so a value is read back exactly as it was set.
 * Properties declared with a value type and no ? cannot hold null, so anything that fills them
 * must supply a real value or accept the type's default. Money is split between double and
 * decimal, so arithmetic across the two groups needs an explicit conversion. The property list
 * repeats VUserWithSingleTransaction name for name; only RowNum has a different type.
 */
namespace BatchCloseOut.Entities
{
using System;

/// <summary>
/// Row shape read from a database view of transactions joined with user details. Names match
/// columns, so misspellings such as MuncipalTax and ElvibexTranscionId must stay as they are.
/// </summary>
public class VUserWithMultipleTransaction
{
    /// <summary>
    /// TransactionID and UserId are non-nullable int, so a freshly created instance reads 0 for
    /// both rather than null.
    /// </summary>
    public int TransactionID { get; set; }

    public int UserId { get; set; }

    /// <summary>
    /// Date and Time are raw strings beside the typed TransactionDateTime, DateLocalTransaction and
    /// BatchDate, and nothing in this class keeps the string and DateTime forms in step.
    /// </summary>
    public string Date { get; set; }

    public string Time { get; set; }

    public string Host { get; set; }

    public string MerchantID { get; set; }

    public string TerminalID { get; set; }

    public string AuthCode { get; set; }

    /// <summary>
    /// The amounts from here to Total are double?, while the tax percentages, TipAmount,
    /// ChargeBackAmount and the later taxable split are decimal?; adding Total to TipAmount, for
    /// example, needs a cast such as (decimal)Total.Value after checking HasValue.
    /// </summary>
    public double? TransactionAmount { get; set; }

    public double? SalesTax { get; set; }

    public double? MuncipalTax { get; set; }

    public double? ServiceTax { get; set; }

    public double? Total { get; set; }

    public string OrderNumber { get; set; }

    public string ApprovedOrDeclinedMessage { get; set; }

    public int? IVULotoID { get; set; }

    /// <summary>
    /// SystemTrace is a non-nullable int, unlike IVULotoID just above, so a missing value shows up
    /// as 0.
    /// </summary>
    public int SystemTrace { get; set; }

    public string TransactionType { get; set; }

    public string PaymentMode { get; set; }

    public string PosEntryPinCapabilityMode { get; set; }

    /// <summary>
    /// AdditionalAmount is a plain double that defaults to 0.0, while the neighbouring amounts can
    /// be null.
    /// </summary>
    public double AdditionalAmount { get; set; }

    public DateTime? TransactionDateTime { get; set; }

    public string InvoiceNumber { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string EMailId { get; set; }

    public string Description { get; set; }

    public string CompanyName { get; set; }

    public string CardIssuer { get; set; }

    public string CardNumber { get; set; }

    public decimal? StateTaxPercent { get; set; }

    public decimal? MunicipalTaxPercent { get; set; }

    /// <summary>
    /// ServiceTaxPercent is non-nullable decimal although the state and municipal percentages are
    /// decimal?, so a null test for a missing percentage works only on those two.
    /// </summary>
    public decimal ServiceTaxPercent { get; set; }

    public double? NonTaxableTransAmount { get; set; }

    /// <summary>
    /// IsSettled is bool? and so has three states: true, false, and null when never set.
    /// </summary>
    public bool? IsSettled { get; set; }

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

    public int? PinFlag { get; set; }

    public string ApplicationType { get; set; }

    public string DebitType { get; set; }

    public int? CardBinRange { get; set; }

    public int? MerchantTypeId { get; set; }

    public string IPAddress { get; set; }

    public int? BatchNo { get; set; }

    public DateTime? BatchDate { get; set; }

    public string CountryCode { get; set; }

    public string ElvibexTranscionId { get; set; }

    public string ApprovalCode { get; set; }

    public string Posdata { get; set; }

    public string AdditionalResponseData { get; set; }

    public string ProcessingCode { get; set; }

    public string MessageTypeID { get; set; }

    public DateTime? DateLocalTransaction { get; set; }

    public string RetrievalReferenceNumber { get; set; }

    public string EmvData { get; set; }

    public string FullClaimDetail { get; set; }

    public bool? IsElvibex { get; set; }

    public string FullClaimDescription { get; set; }

    public string TransactionClaimDocPath { get; set; }

    public bool? IsClaim { get; set; }

    public DateTime? DateCreditIssued { get; set; }

    public decimal? ChargeBackAmount { get; set; }

    public string ResonForPartialCredit { get; set; }

    /// <summary>
    /// IsRefunded is plain bool and defaults to false, like IsManualTransaction, IsSynced and
    /// IsMerchantSynced below, whereas the other flags here are bool? and default to null.
    /// </summary>
    public bool IsRefunded { get; set; }

    public decimal? ReducedStateTax { get; set; }

    /// <summary>
    /// FoodTransactionAmount is non-nullable decimal, next to the nullable ReducedStateTax.
    /// </summary>
    public decimal FoodTransactionAmount { get; set; }

    public bool IsManualTransaction { get; set; }

    public DateTime? ManualTransactionDate { get; set; }

    public bool? IsEcom { get; set; }

    public bool IsSynced { get; set; }

    public bool IsMerchantSynced { get; set; }

    public DateTime? SettlementTime { get; set; }

    public string RequestFrom { get; set; }

    public string Server { get; set; }

    public string ICCData { get; set; }

    public string Track2Data { get; set; }

    public string EncryptedPin { get; set; }

    public string SMID { get; set; }

    public decimal? TipAmount { get; set; }

    public string AcquirerRefData { get; set; }

    public bool? IsRetail { get; set; }

    public string Level2ReferanceNumber { get; set; }

    public bool? Is3DSecure { get; set; }

    public string CloverGeneratedId { get; set; }

    public decimal? NonTaxableAmount { get; set; }

    public decimal? TaxableAmount { get; set; }

    public int? Transactionfrom { get; set; }

    public string AppVersionName { get; set; }

    public string AppVersionNumber { get; set; }

    public bool? IsClover { get; set; }
    /// <summary>
    /// RowNum is long? here but int? in VUserWithSingleTransaction, so copying it across needs an
    /// explicit narrowing cast, and values above int.MaxValue do not fit.
    /// </summary>
    public long? RowNum { get; set; }

}
}
