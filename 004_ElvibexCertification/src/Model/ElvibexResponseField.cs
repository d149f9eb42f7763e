/*
 * Gathers the answer fields, transaction details, taxes and session key values of one processed
 * request in one flat object. Its fields overlap TransactionInfo and TransactionResponse but often
 * differ in name or type, so values are converted when moving between them. Unset properties stay
 * null, 0 or false.
 */
namespace ElvibexCertification.Model
{
    using System;

    /// <summary>
    /// The processor's answer to a card request, as the DAL fills it and FormatResponse writes it back as R00=...&amp;R01=... tags.
    /// </summary>
    public class ElvibexResponseField
    {
        public string IVULottoNumber { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public string IVUDrawInfo { get; set; }
        public int UserID { get; set; }
        public string AuthCode { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// MunicipalTax, StateTax and Total are non-nullable double here, while TransactionInfo's
        /// MuncipalTax, SalesTax and Total are double?. A NULL from the database must therefore be
        /// mapped to a value before assignment.
        /// </summary>
        public double MunicipalTax { get; set; }
        public double StateTax { get; set; }
        public string TerminalId { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// TransactionAmount is a string here but double? on TransactionInfo, so a value like 12.5
        /// has to be formatted or parsed when it crosses between them.
        /// </summary>
        public string TransactionAmount { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// SystemTrace is a string here, as on TransactionResponse, but an int on TransactionInfo.
        /// </summary>
        public string SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public double? AdditionalAmount { get; set; }
        public string CardIssuer { get; set; }
        public string CardDigits { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string RetrievalRefNo { get; set; }
        public string AccountNumber { get; set; }
        public string ExpiryDate { get; set; }
        public decimal StateTaxPercent { get; set; }
        public decimal MuncipalTaxPercent { get; set; }
        public double NonTaxableAmount { get; set; }
        /// <summary>
        /// ServiceTaxAmount and ServiceTax are both double. ServiceTaxPercent is decimal?, while
        /// StateTaxPercent and MuncipalTaxPercent are non-nullable decimal.
        /// </summary>
        public double ServiceTaxAmount { get; set; }
        public decimal? ServiceTaxPercent { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        /// <summary>
        /// PinFlag is a plain int here but int? on TransactionInfo, so a stored NULL needs a
        /// default when copied.
        /// </summary>
        public int PinFlag { get; set; }
        public string Amextransactionid { get; set; }
        public string ApprovalCode { get; set; }
        public string PosData { get; set; }
        public string EMVData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        /// <summary>
        /// DateLocalTransmission is typed here, whereas TransactionResponse keeps
        /// TimeLocalTransmission and DateLocalTransmission as strings, so parsing is needed to move
        /// between them.
        /// </summary>
        public DateTime? DateLocalTransmission { get; set; }
        public string DebitType { get; set; }
        public string CountryCode { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal? FoodTransactionAmount { get; set; }
        public string ECI { get; set; }
        public string ElvibexSafeKey { get; set; }
        public string XID { get; set; }
        /// <summary>
        /// IsPANOnly is a plain bool here, bool? on TransactionInfo and a string on ElvibexRequest.
        /// </summary>
        public bool IsPANOnly { get; set; }
        public int? EmployeeId { get; set; }
        public string ServerId { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        public int TransactionID { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseType { get; set; }
        public string TransmissionDateTime { get; set; }
        public string PosConditionCode { get; set; }
        public string AccquiringId { get; set; }
        public string AltMerchantNameLocation { get; set; }
        public string AdditionalResponseData { get; set; }
        public string Bit63 { get; set; }
        public string ActionCode { get; set; }
        /// <summary>
        /// ElvibexRequest and ElvibexResponse are string properties whose names match
        /// TransactionResponse's columns.
        /// </summary>
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
        public string CId { get; set; }
        public string NationalUseData { get; set; }
        public double ServiceTax { get; set; }
        public string ChipType { get; set; }
        public string SessionPINKey { get; set; }
        public string PINKeyCheckValue { get; set; }
        public string MACKeyCheckValue { get; set; }
        public string DATAKeyCheckValue { get; set; }
        public double TransAmtWithoutTax { get; set; }
        public string ApplicationType { get; set; }
        public string RequestTransactionAmount { get; set; }
    }
}
