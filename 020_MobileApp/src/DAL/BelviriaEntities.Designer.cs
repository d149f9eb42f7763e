namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_MobileMerchantInfoByUserId_Result1
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string ControlNumber { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string TapMerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Parent_MerchantId { get; set; }
        public int IsSubuser { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string BackgroundImagePath { get; set; }
        public string ReceiptConfigurationLogoImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public Nullable<bool> OrderNoteEnable { get; set; }
        public Nullable<bool> IsCashierNameEnable { get; set; }
        public Nullable<bool> QRCodeEnable { get; set; }
        public Nullable<bool> ModifierGroupNamesEnable { get; set; }
        public Nullable<bool> OnlineReceiptURLEnable { get; set; }
        public Nullable<bool> ItemEnable { get; set; }
        public Nullable<bool> LogoFlagEnable { get; set; }
        public string RcBusinessName { get; set; }
        public string RcAddress { get; set; }
        public string RcCity { get; set; }
        public string RcState { get; set; }
        public string RcPostalCode { get; set; }
        public string RcPhoneNumber { get; set; }
        public string RcCustomHeaderText { get; set; }
        public string RcCustomFooterText { get; set; }
        public string RcModifiers { get; set; }
        public Nullable<bool> IsCustomerInformationEnable { get; set; }
        public Nullable<bool> IsAddSpaceReceiptsEnable { get; set; }
        public Nullable<bool> IsOrderNoteEnable { get; set; }
        public Nullable<bool> Is_ELVIBEX_Processor { get; set; }
        public Nullable<bool> Is_ELVIBEX_OptBlue { get; set; }
        public string MerchantZipCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public double MunicipalTaxs { get; set; }
        public double SaleTax { get; set; }
        public double ServiceTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public bool IsTaxesEnables { get; set; }
        public Nullable<bool> IsSevenPercentSuri { get; set; }
        public string AlternateEmailId { get; set; }
        public string MerchantLanguage { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string MerchantTimeZone { get; set; }
        public string BusinessPhone { get; set; }
        public string MStreet { get; set; }
        public string BusinessAddress { get; set; }
    }
    
    public partial class usp_MobileSubscriptionDetailBySubscriptionId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string CardNumber { get; set; }
        public string CVV { get; set; }
        public string ExpiryDate { get; set; }
        public string CardHolderName { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public int SubscriptionId { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public bool IsActive { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string ZipCode { get; set; }
        public string SubscriptionName { get; set; }
        public string PaymentMethod { get; set; }
        public bool IsAdvancePayment { get; set; }
    }
    
    public partial class usp_MobileSubscriptionDetailList_Result
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public string CardHolderName { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CVV { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public bool IsActive { get; set; }
    }
    
    public partial class usp_MobileSubscriptionDetails_Result
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public Nullable<System.DateTime> ScheduleEndDate { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CVV { get; set; }
        public string ZipCode { get; set; }
        public string CardHolderName { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public bool IsActive { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public bool IsAdvancePayment { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string PaymentMethod { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
    }
    
    public partial class usp_MobileTipProcessing_Result
    {
        public bool IsRoundedTip { get; set; }
        public bool IsCollectTips { get; set; }
        public bool IsSyncing { get; set; }
    }
    
    public partial class usp_MultipleMobileMerchantIdByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
    
    public partial class USp_NonBelviRiaUserSearch_Result
    {
        public string username { get; set; }
        public string MerchantLastname { get; set; }
        public string Merchantname { get; set; }
        public int userid { get; set; }
        public string Phonenumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Address { get; set; }
        public string BusinessName { get; set; }
        public string MID { get; set; }
        public string TerminalId { get; set; }
        public string MerchantType { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public string SecondaryAccountNumber { get; set; }
    }
    
    public partial class usp_PrintCardOnGiftCardAccId_Result
    {
        public long GiftCardId { get; set; }
        public string GiftCardNumber { get; set; }
        public string MerchantName { get; set; }
        public string BusinessName { get; set; }
        public Nullable<int> AccountId { get; set; }
        public string MerchantId { get; set; }
        public Nullable<int> GiftCardPin { get; set; }
        public string GiftCardTrack2 { get; set; }
        public string AccountNumber { get; set; }
    }
    
    public partial class usp_RefundedItemDetails_Result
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
    
    public partial class Usp_SimilarCardtransaction_Result
    {
        public string MerchantID { get; set; }
        public string terminalid { get; set; }
    }
    
    public partial class usp_totalReportDataRetail_Result
    {
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string TransactionType { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public double AdditionalAmount { get; set; }
        public Nullable<double> Total { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
    }
    
    public partial class usp_UserLoginByEmailId_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantId { get; set; }
        public string Parent_MerchantId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
        public Nullable<bool> IsDiscountApply { get; set; }
        public Nullable<double> DiscountOnCash { get; set; }
        public Nullable<bool> IsOwner { get; set; }
        public Nullable<int> RoleId { get; set; }
    }
    
    public partial class USP_IxdaraAllowedPaymentMethodFind_Result
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
    }
    
    public partial class USP_IxdaracheckRfNumberExists_Result
    {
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
    
    public partial class usp_IxdaRaGetAllowedPaymentMethod_Result
    {
        public int Id { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
    }
    
    public partial class usp_IxdaRaGetAuthNumber_Result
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
    
    public partial class USP_IxdaraGetInvoiceDetails_Result
    {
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
}
