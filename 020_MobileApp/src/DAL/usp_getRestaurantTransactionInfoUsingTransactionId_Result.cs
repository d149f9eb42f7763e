/*
 * Holds a full record of one restaurant transaction: identifiers, amounts and taxes, customer and
 * merchant names, card-read fields and device data. Date and Time are separate strings, while
 * TransactionDateTime and DateLocalTransaction are nullable DateTimes. Amounts are double?, while
 * the tax percentages are decimal, so mixing the two needs casts.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_getRestaurantTransactionInfoUsingTransactionId_Result
    {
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
        /// <summary>
        /// SystemTrace is a plain int that reads 0 when not set, unlike the nullable IVULotoID
        /// above.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount is the only double amount here that cannot be null.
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
        /// <summary>
        /// ServiceTaxPercent is a plain decimal while the state and municipal percentages are
        /// nullable, so a missing service percentage reads 0.
        /// </summary>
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
        /// <summary>
        /// CardBinRange is an int?, so any leading zeros of the value are not kept.
        /// </summary>
        public Nullable<int> CardBinRange { get; set; }
        public Nullable<int> MerchantTypeId { get; set; }
        public string IPAddress { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        /// <summary>
        /// ElvibexTranscionId has the same name and string type as in
        /// USP_GetTransactionDetails_Result.
        /// </summary>
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
    }
}
