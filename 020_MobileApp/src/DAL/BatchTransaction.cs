namespace MobileApp.DAL
{
    using System;
    
    public partial class BatchTransaction
    {
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are strings that sit beside the typed TransactionDateTime and
        /// DateLocalTransaction, so sorting or comparing by them needs parsing first.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Amounts and taxes are double here, while BatchTransactionDetail.Amount is decimal.
        /// Moving a value between them needs an explicit cast, such as (decimal)12.5 giving 12.5m.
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
        /// SystemTrace and AdditionalAmount are non-nullable and read 0 when never set, unlike the
        /// nullable amounts above, which read null.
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
        /// The tax percentages are decimal while the tax amounts are double, so working out an
        /// amount from a percentage mixes the two types and needs a cast on one side.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled is nullable, so a transaction can be true, false or not yet marked.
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
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
    }
}
