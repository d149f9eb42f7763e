/*
 * Holds the full detail of one transaction as used for a chargeback: merchant and terminal ids,
 * amounts and taxes, cardholder and card data, EMV fields, batch data and claim fields. It is a
 * flat carrier with no behavior, and every property has a public getter and setter. Date is a
 * string, while TransactionDateTime and CreatedOn are nullable DateTime values, so date
 * comparisons need either parsing or the typed fields.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class USP_ChargeBackDetailsForChargeback_Result
{
    public int UserId { get; set; }
    public int TransactionID { get; set; }
    public string Date { get; set; }
    public string MerchantID { get; set; }
    public string TerminalID { get; set; }
    public string AuthCode { get; set; }
    /// <summary>
    /// Amounts and tax values here are nullable doubles, but the tax percents below are decimals.
    /// StateTaxPercent and MunicipalTaxPercent are nullable and ServiceTaxPercent is not, so mixing
    /// these values needs an explicit conversion and a null check.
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
    /// SystemTrace is a non-null int, so it defaults to 0 on a new instance rather than null.
    /// </summary>
    public int SystemTrace { get; set; }
    public string TransactionType { get; set; }
    public string PaymentMode { get; set; }
    public string PosEntryPinCapabilityMode { get; set; }
    /// <summary>
    /// AdditionalAmount is a non-null double, unlike the other amounts, so it reads as 0 on a new
    /// instance rather than null.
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
    /// <summary>
    /// DateLocalTransaction is a nullable DateTime kept apart from TransactionDateTime, and either
    /// one may be null.
    /// </summary>
    public Nullable<System.DateTime> DateLocalTransaction { get; set; }
    public string RetrievalReferenceNumber { get; set; }
    public string EmvData { get; set; }
    public string FullClaimDetail { get; set; }
    public string TransactionClaimDocPath { get; set; }
    /// <summary>
    /// The lower-case isclaim is a nullable bool, while IsRefunded below is a plain bool that
    /// defaults to false.
    /// </summary>
    public Nullable<bool> isclaim { get; set; }
    public bool IsRefunded { get; set; }
    public string FullClaimDescription { get; set; }
    public Nullable<System.DateTime> CreatedOn { get; set; }
}
