namespace ECommerce.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
public partial class usp_IxdaRaGetMobileItemDetailsOnInvoiceId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<bool> IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string Category { get; set; }
        public double ItemTaxAmount { get; set; }
        public Nullable<bool> IsTaxable { get; set; }
        public string ImagePath { get; set; }
    }
public partial class usp_IxdaRaGetMobileItemList_Result
    {
        public int ItemId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> ItemTaxAmount { get; set; }
        public bool IsRefunded { get; set; }
        public bool IsInventoryItem { get; set; }
        public string Category { get; set; }
        public Nullable<int> LeftQuantityAfterRefund { get; set; }
    }
public partial class usp_IxdaRaGetMobileMerchantIdByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<double> DiscountOnCash { get; set; }
    }
public partial class USP_IxdaRaGetTenderDetails_Result
    {
        public string TenderType { get; set; }
        public string M_Language { get; set; }
        public string InvoiceNumber { get; set; }
    }
public partial class USP_IxdaraGetTransactionInfo_Result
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
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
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
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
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
        public Nullable<double> ServiceTax { get; set; }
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
        public Nullable<bool> IsElvibex { get; set; }
    }
public partial class USP_IxdaRaGetUserDetailsByID_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
    }
public partial class USP_IxdaraGetUserDetail_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string CreditMerchantID { get; set; }
        public string CreditTerminalID { get; set; }
        public string DebitMerchantID { get; set; }
        public string DebitTerminalID { get; set; }
        public bool IsActive { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public int SystemTrace { get; set; }
        public int RetrievalRefNo { get; set; }
        public bool IsAdmin { get; set; }
        public string SellerID { get; set; }
        public Nullable<System.DateTime> PasswordResetOn { get; set; }
        public bool IsTaxesEnables { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public Nullable<bool> IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IsPartialAuth { get; set; }
        public Nullable<bool> IsAllowLotoGeneration { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
        public Nullable<System.DateTime> TokenCreatedDate { get; set; }
        public string Token { get; set; }
        public Nullable<int> CardType { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string PhoneNumber { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> isAutoHost { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public Nullable<bool> IsOptBlue { get; set; }
        public string SessionPINKeyCheckValue { get; set; }
        public string SessionMACKeyCheckValue { get; set; }
        public string SessionDATAKeyCheckValue { get; set; }
        public string ZPK { get; set; }
        public Nullable<long> ElvibexMID { get; set; }
        public string SENumber { get; set; }
        public bool IsBarred { get; set; }
    }
public partial class USP_IxdaRaReprint_Result
    {
        public string AuthCode { get; set; }
        public int SystemTrace { get; set; }
        public double TransactionAmount { get; set; }
        public double TaxPercentage { get; set; }
        public double TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        public decimal Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
public partial class USP_IxdaraVoidGetInvoiceDetails_Result
    {
        public int Id { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
public partial class usp_voidFromDigitsReportRetail_Result
    {
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
    }
public partial class Usp_Zerobatch_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
public partial class ValidateTokenForGiftCard_Result
    {
        public int UserId { get; set; }
        public string Token { get; set; }
        public Nullable<bool> TokenStatus { get; set; }
    }
}
