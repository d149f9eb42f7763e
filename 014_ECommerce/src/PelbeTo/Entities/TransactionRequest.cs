/*
 * Carries one payment request: function code, user, amounts and taxes, card data in plain, track
 * or PIN form, merchant and terminal ids, EMV chip fields, 3-D Secure values and many flags. Every
 * member is an auto-property with no checks, so unset strings are null and numbers zero. Amount
 * fields mix double and decimal, and several concepts appear twice under different names or
 * casing.
 */
using System;
using PelbeTo.Utility;

namespace PelbeTo.Entities
{
    [Serializable]
    public class TransactionRequest
    {
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// TransactionAmount, tips, taxes, surcharge and non-taxable parts are double, while
        /// FoodTransactionAmount, ReducedStateTax and ReducedStateTaxAmount are decimal, so
        /// combining them needs an explicit cast.
        /// </summary>
        public double TransactionAmount { get; set; }
        public bool IsUSissureCard { get; set; }
        public double CashbackAmount { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string ExpiryDate { get; set; }
        public string CardCVV { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public int UserSystemTrace { get; set; }
        public int MessageType { get; set; }
        public string ZipCode { get; set; }
        public string StreetAddress { get; set; }
        public string EncryptedPIN { get; set; }
        public string SMID { get; set; }
        public string AuthCode { get; set; }

        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        public double TipAmount { get; set; }
        public double StateTax { get; set; }
        public double MunicipalTax { get; set; }
        public double TransAmtWithoutTax { get; set; }
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public string MID { get; set; }
		 
        public string TID { get; set; }
        /// <summary>
        /// USissuerMID and USissuerTID sit beside MID and TID, and IsUSissureCard is a separate
        /// flag; this class does not choose between the pairs.
        /// </summary>
        public string USissuerMID { get; set; }
        public string USissuerTID { get; set; }
		
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        /// <summary>
        /// EMV chip values such as AID, IAD, TVR and TSI are carried as strings, with no length or
        /// hex checks.
        /// </summary>
        public string ChipInfo { get; set; }
        public string ChipType { get; set; }
        public string ActualCardType { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public int PinFlag { get; set; }
        public string TransactionCardType { get; set; }
        public string RequestType { get; set; }
        public string DebitType { get; set; }
        public string RecurringType { get; set; }
        public string Installment { get; set; }
        public double TaxAmount { get; set; }
        public string PurchaseIndentifier { get; set; }
        public string LevelFlag { get; set; }
        /// <summary>
        /// IsPANOnly and other Is-prefixed strings below, such as IsOnlineRefund, hold text rather
        /// than bool, and this class does not restrict their values.
        /// </summary>
        public string IsPANOnly { get; set; }
        public bool IsRTAU { get; set; }
        public string CustomerReferenceIdentifier { get; set; }
        public double DiscountAmount { get; set; }

        public double FreightAmount { get; set; }
        public double DutyAmount { get; set; }
        public string DestinationCountryCode { get; set; }
        public string Bit63Response { get; set; }
        /// <summary>
        /// The 3-D Secure values CAVV, ECI, XID, UCAF and the related ids are plain strings, and
        /// none is validated here.
        /// </summary>
        public string InitialOrSubsequent { get; set; }
        public string CAVV { get; set; }
        public string ECI { get; set; }
        public string XID { get; set; }
        public string UCAF { get; set; }
        public string UCAFIndicator { get; set; }
        public string Version3DS { get; set; }
        public string TransactionID3DS { get; set; }
        public string IsOnlineRefund { get; set; }
        public string IsOnlineVoidReversal { get; set; }
        public bool IsNoAuth { get; set; }
        public bool IsElvibexIdNotApplicable { get; set; }

        public string WalletIndicator { get; set; }

        public string SurchargePrefix { get; set; }

        public double Surcharge { get; set; }

        public decimal FoodTransactionAmount { get; set; }

        public decimal ReducedStateTax { get; set; }

        public bool IsGatwayTaxtApplicable { get; set; }
        public bool IsAuthCaptureRequest { get; set; }
        public string ServerId { get; set; }
        public bool IsTipEnabled { get; set; }
        /// <summary>
        /// EmployeeID here and EmployeeId further down are distinct properties because C# names are
        /// case-sensitive; the same holds for Merchantcountrycode and MerchantCountryCode.
        /// </summary>
        public string EmployeeID { get; set; }

        /// <summary>
        /// StartDate and EndDate are plain strings, and no date format is enforced here.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Merchantcountrycode { get; set; }

        /// <summary>
        /// AmountOfTransaction is a string kept apart from the double TransactionAmount, and
        /// nothing keeps the two in step.
        /// </summary>
        public String AmountOfTransaction { get; set; }
        public double NonTaxable1 { get; set; }
        public double NonTaxable2 { get; set; }
        public double NonTaxable3 { get; set; }
        public double NonTaxable4 { get; set; }
        public double NonTaxable5 { get; set; }
        /// <summary>
        /// This is a separate flag from AllowLotoGeneration above, so setting one leaves the other
        /// at its own value.
        /// </summary>
        public bool IsAllowLotoGeneration { get; set; }
        public string RequestLanguage { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public bool IsIxdaRaRequest { get; set; }
        public string EmployeeId { get; set; }
       public string MerchantCountryCode { get; set; }
    }
}
