/*
 * Carries one transaction looked up for its authorization data: ids, amounts and taxes, customer
 * and card details, EMV tags and host response fields. Every property also exists in
 * USP_GetAuthorizedTransactionList_Result with the same name and type. Mapping this class onto
 * that one by name needs no conversion, while the reverse leaves many of that class's properties
 * unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class usp_GetAuthNumber_Result
    {
        /// <summary>
        /// TransactionID, UserId and SystemTrace are non-nullable ints, so a missing value reads as
        /// 0 and cannot be told from a real 0.
        /// </summary>
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount is a non-nullable double while TransactionAmount and Total are double?.
        /// Adding them gives null whenever the nullable side is null, e.g. null + 5.0 is null.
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
        /// <summary>
        /// IsSettled is bool? with three states, and only IsSettled == true holds for a row marked
        /// settled.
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
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        /// <summary>
        /// Typed DateTime here, whereas the Elvibex results hold a string of the same name.
        /// </summary>
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
    }
}
