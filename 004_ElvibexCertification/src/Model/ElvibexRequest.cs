/*
 * Carries every field of one card request from the parsed tag string to the DAL, with no
 * validation or defaults of its own. Types are mixed: amounts and flags are often strings, taxes
 * and tips are double or decimal, and several message elements use the Gcag property types. Unset
 * strings and object properties stay null, and unset numbers and bools stay 0 or false. Code that
 * reads this object must therefore tell an absent field from a real zero.
 */
namespace ElvibexCertification.Model
{
    using System;

    /// <summary>
    /// A card request as parsed from the &amp;-separated tag string (S00=...), handed to the DAL to build the ISO 8583 message.
    /// </summary>
    public class ElvibexRequest
    {
        /// <summary>
        /// IsRecurring and IsPANOnly are strings rather than bools, so their values need parsing.
        /// AllowLotoGeneration and AllowServiceTax below are real bools.
        /// </summary>
        public string IsRecurring { get; set; }
        public string AuthMethod { get; set; }
        public string IsPANOnly { get; set; }
        public string EmployeeID { get; set; }
        public string CardAcceptorTerminalId { get; set; }
        public string SENumber { get; set; }
        public int Userid { get; set; }
        public string FunctionCode { get; set; }
        /// <summary>
        /// All three amount fields are kept as strings, and none is converted or checked against
        /// another here.
        /// </summary>
        public string TransactionAmount { get; set; }
        public string RequestTransactionAmount { get; set; }
        public string AmountOfTransaction { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string CardExpirationDate { get; set; }
        public string CardType { get; set; }
        public string CardCVV { get; set; }
        public string Track2Data { get; set; }
        public string SystemTraceAuditNumber { get; set; }
        public string MessageTypeIdentifier { get; set; }
        public string PinData { get; set; }
        /// <summary>
        /// CashbackAmount and TipAmount are double, so a value of 0 cannot be told apart from a
        /// value that was never sent.
        /// </summary>
        public double CashbackAmount { get; set; }
        public string SMID { get; set; }
        public string ApprovalCode { get; set; }
        public string InvoiceNumber { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public double TipAmount { get; set; }
        public string ServerId { get; set; }
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public double TransAmtWithoutTax { get; set; }
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public string CardAcceptorIdCode { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
        public string ActualCardType { get; set; }
        /// <summary>
        /// IccRelatedDataStr holds the chip data as a string, separate from the typed
        /// IccRelatedData further down, and this class does not keep the two in step.
        /// </summary>
        public string IccRelatedDataStr { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public string DeviceType { get; set; }
        public string RequestType { get; set; }
        public string ProcessingCode { get; set; }
        public string Track1Data { get; set; }
        public string SecurityRelatedControlInformation { get; set; }
        /// <summary>
        /// SessionPINKey and the three key check values use the same names as on
        /// ElvibexResponseField. Usp_GetUserInformation_Result names them ZPK and
        /// Session…KeyCheckValue, so copying between them is done field by field.
        /// </summary>
        public string SessionPINKey { get; set; }
        public string PINKeyCheckValue { get; set; }
        public string MACKeyCheckValue { get; set; }
        public string DATAKeyCheckValue { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.VerificationInformation VerificationInformation { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.AdditionalData_National AdditionalDataNational { get; set; }
        public string Industrytypes { get; set; }
        /// <summary>
        /// ReducedStateTax and FoodTransactionAmount are decimal, unlike the double StateTax and
        /// MunicipalTax above.
        /// </summary>
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public bool IsIxdaRaRequest { get; set; }
        public RequestNationalUseData NationalUseData2 { get; set; }
        public string WalletIndicator { get; set; }
        public string PosDataCode { get; set; }
        public string AcquirerReferenceData { get; set; }
        public string AcquiringInstitutionIdCode { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.OriginalDataElements OriginalDataElements { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string AdditionalResponseData { get; set; }
        /// <summary>
        /// Amounts here are double while the matching percentages are decimal, so computing an
        /// amount from a percentage needs a cast.
        /// </summary>
        public double ServiceTaxAmount { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double SalesTax { get; set; }
        public decimal StateTaxPercent { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public string PosEntryModePinCapability { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.IntegratedCircuitCardSystemRelatedData IccRelatedData { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.KeyManagementData KeyManagementData { get; set; }
        public string TransmissionDateAndTime { get; set; }
        public string CardEffectiveDate { get; set; }
        public string EmailID { get; set; }
        public string AdditionalDataPrivate { get; set; }
        public string TransactionType { get; set; }
    }
}
