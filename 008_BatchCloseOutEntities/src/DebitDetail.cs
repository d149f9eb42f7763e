using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DebitDetail
    {
        /// <summary>
        ///  Sets/gets the Id  
        /// </summary> 
        public int Id { get; set; }

        /// <summary>
        ///  Sets/gets the RecordType  
        /// </summary> 
        public string RecordType { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyID  
        /// </summary> 
        public string HierarchyID { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyLevelNo  
        /// </summary> 
        public string HierarchyLevelNo { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantID  
        /// </summary> 
        public string MerchantID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantName  
        /// </summary> 
        public string MerchantName { get; set; }

        /// <summary>
        ///  Sets/gets the StoreNumber  
        /// </summary> 
        public string StoreNumber { get; set; }

        /// <summary>
        ///  Sets/gets the ExternalID  
        /// </summary> 
        public string ExternalID { get; set; }

        /// <summary>
        ///  Sets/gets the FundedDateLoadDate  
        /// </summary> 
        public string FundedDateLoadDate { get; set; }

        /// <summary>
        ///  Sets/gets the CardType  
        /// </summary> 
        public string CardType { get; set; }

        /// <summary>
        ///  Sets/gets the NetworkID  
        /// </summary> 
        public string NetworkID { get; set; }

        /// <summary>
        ///  Sets/gets the CardNumber  
        /// </summary> 
        public string CardNumber { get; set; }

        /// <summary>
        ///  Sets/gets the TerminalID  
        /// </summary> 
        public string TerminalID { get; set; }

        /// <summary>
        ///  Sets/gets the BatchNumber  
        /// </summary> 
        public string BatchNumber { get; set; }

        /// <summary>
        ///  Sets/gets the BatchDate  
        /// </summary> 
        public string BatchDate { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationCode  
        /// </summary> 
        public string AuthorizationCode { get; set; }

        /// <summary>
        ///  Sets/gets the InvoiceTraceID  
        /// </summary> 
        public string InvoiceTraceID { get; set; }

        /// <summary>
        ///  Sets/gets the ReferenceNumber  
        /// </summary> 
        public string ReferenceNumber { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionID  
        /// </summary> 
        public string TransactionID { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionDate  
        /// </summary> 
        public string TransactionDate { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionAmountSign  
        /// </summary> 
        public string TransactionAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionAmount  
        /// </summary> 
        public string TransactionAmount { get; set; }

        /// <summary>
        ///  Sets/gets the ProcessedCurrencyCode  
        /// </summary> 
        public string ProcessedCurrencyCode { get; set; }

        /// <summary>
        ///  Sets/gets the SubmittedCurrencyAmountSign  
        /// </summary> 
        public string SubmittedCurrencyAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the SubmittedCurrencyAmount  
        /// </summary> 
        public string SubmittedCurrencyAmount { get; set; }

        /// <summary>
        ///  Sets/gets the SubmittedCurrencyCode  
        /// </summary> 
        public string SubmittedCurrencyCode { get; set; }

        /// <summary>
        ///  Sets/gets the CurrencyConversionRate  
        /// </summary> 
        public string CurrencyConversionRate { get; set; }

        /// <summary>
        ///  Sets/gets the CashBackAmountSign  
        /// </summary> 
        public string CashBackAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the CashBackAmount  
        /// </summary> 
        public string CashBackAmount { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionStatus  
        /// </summary> 
        public string TransactionStatus { get; set; }

        /// <summary>
        ///  Sets/gets the RejectIndicator  
        /// </summary> 
        public string RejectIndicator { get; set; }

        /// <summary>
        ///  Sets/gets the RejectReason  
        /// </summary> 
        public string RejectReason { get; set; }

        /// <summary>
        ///  Sets/gets the EntryMode  
        /// </summary> 
        public string EntryMode { get; set; }

        /// <summary>
        ///  Sets/gets the PCTerminalCapability  
        /// </summary> 
        public string PCTerminalCapability { get; set; }

        /// <summary>
        ///  Sets/gets the PinlessDebit  
        /// </summary> 
        public string PinlessDebit { get; set; }

        /// <summary>
        ///  Sets/gets the PlanCode  
        /// </summary> 
        public string PlanCode { get; set; }

        /// <summary>
        ///  Sets/gets the BillbackReason  
        /// </summary> 
        public string BillbackReason { get; set; }

        /// <summary>
        ///  Sets/gets the PartialAuthIndicator  
        /// </summary> 
        public string PartialAuthIndicator { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionType  
        /// </summary> 
        public string TransactionType { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionMode  
        /// </summary> 
        public string TransactionMode { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionSource  
        /// </summary> 
        public string TransactionSource { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationAmountSign  
        /// </summary> 
        public string AuthorizationAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationAmount  
        /// </summary> 
        public string AuthorizationAmount { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationDate  
        /// </summary> 
        public string AuthorizationDate { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionTime  
        /// </summary> 
        public string TransactionTime { get; set; }

        /// <summary>
        ///  Sets/gets the ExpirationDate  
        /// </summary> 
        public string ExpirationDate { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationSICCode  
        /// </summary> 
        public string AuthorizationSICCode { get; set; }

        /// <summary>
        ///  Sets/gets the AVSFlag  
        /// </summary> 
        public string AVSFlag { get; set; }

        /// <summary>
        ///  Sets/gets the ResponseCode  
        /// </summary> 
        public string ResponseCode { get; set; }

        /// <summary>
        ///  Sets/gets the CVC2Result  
        /// </summary> 
        public string CVC2Result { get; set; }

        /// <summary>
        ///  Sets/gets the CVV2Result  
        /// </summary> 
        public string CVV2Result { get; set; }

        /// <summary>
        ///  Sets/gets the SalesTaxAmountSign  
        /// </summary> 
        public string SalesTaxAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the SalesTaxAmount  
        /// </summary> 
        public string SalesTaxAmount { get; set; }

        /// <summary>
        ///  Sets/gets the InvoiceAmountSign  
        /// </summary> 
        public string InvoiceAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the InvoiceAmount  
        /// </summary> 
        public string InvoiceAmount { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode1  
        /// </summary> 
        public string ProductCode1 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons1  
        /// </summary> 
        public string ProductGallons1 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign1  
        /// </summary> 
        public string ProductAmountSign1 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount1  
        /// </summary> 
        public string ProductAmount1 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode2  
        /// </summary> 
        public string ProductCode2 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons2  
        /// </summary> 
        public string ProductGallons2 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign2  
        /// </summary> 
        public string ProductAmountSign2 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount2  
        /// </summary> 
        public string ProductAmount2 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode3  
        /// </summary> 
        public string ProductCode3 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons3  
        /// </summary> 
        public string ProductGallons3 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign3  
        /// </summary> 
        public string ProductAmountSign3 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount3  
        /// </summary> 
        public string ProductAmount3 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode4  
        /// </summary> 
        public string ProductCode4 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons4  
        /// </summary> 
        public string ProductGallons4 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign4  
        /// </summary> 
        public string ProductAmountSign4 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount4  
        /// </summary> 
        public string ProductAmount4 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode5  
        /// </summary> 
        public string ProductCode5 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons5  
        /// </summary> 
        public string ProductGallons5 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign5  
        /// </summary> 
        public string ProductAmountSign5 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount5  
        /// </summary> 
        public string ProductAmount5 { get; set; }

        /// <summary>
        ///  Sets/gets the VehicleNumber  
        /// </summary> 
        public string VehicleNumber { get; set; }

        /// <summary>
        ///  Sets/gets the Odometer  
        /// </summary> 
        public string Odometer { get; set; }

        /// <summary>
        ///  Sets/gets the DriverID  
        /// </summary> 
        public string DriverID { get; set; }

        /// <summary>
        ///  Sets/gets the SpecialReference1  
        /// </summary> 
        public string SpecialReference1 { get; set; }

        /// <summary>
        ///  Sets/gets the SpecialReference2  
        /// </summary> 
        public string SpecialReference2 { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationResponseCode  
        /// </summary> 
        public string AuthorizationResponseCode { get; set; }

        /// <summary>
        ///  Sets/gets the BankReferenceNumber  
        /// </summary> 
        public string BankReferenceNumber { get; set; }

        /// <summary>
        ///  Sets/gets the ReceiptNumber  
        /// </summary> 
        public string ReceiptNumber { get; set; }

        /// <summary>
        ///  Sets/gets the AuthSource  
        /// </summary> 
        public string AuthSource { get; set; }

        /// <summary>
        ///  Sets/gets the CATLevel  
        /// </summary> 
        public string CATLevel { get; set; }

        /// <summary>
        ///  Sets/gets the CardholderIDMethod  
        /// </summary> 
        public string CardholderIDMethod { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantReferenceNumber  
        /// </summary> 
        public string MerchantReferenceNumber { get; set; }

        /// <summary>
        ///  Sets/gets the TotalAuthAmountSign  
        /// </summary> 
        public string TotalAuthAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the TotalAuthAmount  
        /// </summary> 
        public string TotalAuthAmount { get; set; }

        /// <summary>
        ///  Sets/gets the MarketSpecificIndicator  
        /// </summary> 
        public string MarketSpecificIndicator { get; set; }

        /// <summary>
        ///  Sets/gets the VisaProductID  
        /// </summary> 
        public string VisaProductID { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode6  
        /// </summary> 
        public string ProductCode6 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons6  
        /// </summary> 
        public string ProductGallons6 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign6  
        /// </summary> 
        public string ProductAmountSign6 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount6  
        /// </summary> 
        public string ProductAmount6 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode7  
        /// </summary> 
        public string ProductCode7 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons7  
        /// </summary> 
        public string ProductGallons7 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign7  
        /// </summary> 
        public string ProductAmountSign7 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount7  
        /// </summary> 
        public string ProductAmount7 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode8  
        /// </summary> 
        public string ProductCode8 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons8  
        /// </summary> 
        public string ProductGallons8 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign8  
        /// </summary> 
        public string ProductAmountSign8 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount8  
        /// </summary> 
        public string ProductAmount8 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode9  
        /// </summary> 
        public string ProductCode9 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons9  
        /// </summary> 
        public string ProductGallons9 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign9  
        /// </summary> 
        public string ProductAmountSign9 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount9  
        /// </summary> 
        public string ProductAmount9 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductCode10  
        /// </summary> 
        public string ProductCode10 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductGallons10  
        /// </summary> 
        public string ProductGallons10 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmountSign10  
        /// </summary> 
        public string ProductAmountSign10 { get; set; }

        /// <summary>
        ///  Sets/gets the ProductAmount10  
        /// </summary> 
        public string ProductAmount10 { get; set; }

        /// <summary>
        ///  Sets/gets the UsageIndicator  
        /// </summary> 
        public string UsageIndicator { get; set; }

        /// <summary>
        ///  Sets/gets the AirlineTicketNumber  
        /// </summary> 
        public string AirlineTicketNumber { get; set; }

        /// <summary>
        ///  Sets/gets the DebitTerminalDate  
        /// </summary> 
        public string DebitTerminalDate { get; set; }

        /// <summary>
        ///  Sets/gets the DebitTerminalTime  
        /// </summary> 
        public string DebitTerminalTime { get; set; }

        /// <summary>
        ///  Sets/gets the UserData2  
        /// </summary> 
        public string UserData2 { get; set; }

        /// <summary>
        ///  Sets/gets the MobileIndicator  
        /// </summary> 
        public string MobileIndicator { get; set; }

        /// <summary>
        ///  Sets/gets the Filler  
        /// </summary> 
        public string Filler { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
