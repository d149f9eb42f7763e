/*
 * Carries one chargeback-details row: a flat subset of the transaction columns found on
 * TransactionInfo, from merchant IDs, amounts and taxes through card, chip, batch and claim
 * fields, with no navigation references. Its members match USP_ChargeBackDetails_Result in name,
 * type and order, but the two are separate types and neither converts to the other. It differs
 * from TransactionInfo in nullability and spelling: the state and municipal tax percents and
 * NonTaxableTransAmount are non-nullable, and the claim flag is named isclaim. It holds whatever
 * it is given and computes nothing.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USP_ChargeBackDetailsForChargeback_Result
    {
        public int UserId { get; set; }
        public int TransactionID { get; set; }
        public string Date { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// The amount and tax fields stay nullable doubles as on TransactionInfo, so a null here
        /// carries over unchanged when copied to or from that class.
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
        /// SystemTrace is an int here, matching TransactionInfo but not the string field of the
        /// same name on TransactionResponse.
        /// </summary>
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
        /// These tax percents are non-nullable decimals, so a missing value reads 0 instead of
        /// null. Filling them from TransactionInfo's nullable percents needs a fallback, e.g. null
        /// ?? 0m gives 0.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        /// <summary>
        /// A non-nullable double here, while TransactionInfo keeps NonTaxableTransAmount nullable,
        /// so copying from there needs a fallback for null.
        /// </summary>
        public double NonTaxableTransAmount { get; set; }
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
        /// Lower-case isclaim does not match TransactionInfo.IsClaim by name, so any copy between
        /// the two has to map it by hand.
        /// </summary>
        public Nullable<bool> isclaim { get; set; }
        public string FullClaimDescription { get; set; }
    }
}
