/*
 * Holds one rejected card transaction as a flat row. It carries merchant and hierarchy identity,
 * card and terminal, batch, authorization data, amounts with separate sign fields, currency
 * details, up to ten product lines, vehicle and driver fields, and network-specific indicators.
 * Apart from Id and CreatedOn, every value is a string, so dates, times, amounts and counts arrive
 * unparsed, and the class does nothing to check or convert them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RejectedTransaction
    {
        /// <summary>
        /// Id is a non-nullable int, so a new instance holds 0 until it is assigned.
        /// </summary>
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string LoadDate { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// CardNumber and EncryptedCardNumber are independent strings; nothing here derives one
        /// from the other, and each holds whatever is assigned.
        /// </summary>
        public string CardNumber { get; set; }
        public string TerminalID { get; set; }
        public string BatchNumber { get; set; }
        public string BatchDate { get; set; }
        public string AuthorizationCode { get; set; }
        public string InvoiceTraceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionID { get; set; }
        public string TransactionDate { get; set; }
        /// <summary>
        /// The magnitude and its sign are stored apart, so reading TransactionAmount alone loses
        /// the sign. The same pairing repeats for the submitted, authorization, sales tax, invoice,
        /// product, convenience fee and total auth amounts.
        /// </summary>
        public string TransactionAmountSign { get; set; }
        public string TransactionAmount { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string SubmittedCurrencyAmountSign { get; set; }
        public string SubmittedCurrencyAmount { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        /// <summary>
        /// The conversion rate is also text, so any currency arithmetic must parse it first; a null
        /// or empty value makes decimal.Parse throw.
        /// </summary>
        public string CurrencyConversionRate { get; set; }
        public string TransactionStatus { get; set; }
        /// <summary>
        /// RejectIndicator and RejectReason are free text, and no enumeration limits what they may
        /// contain.
        /// </summary>
        public string RejectIndicator { get; set; }
        public string RejectReason { get; set; }
        public string EntryMode { get; set; }
        public string PCTerminalCapability { get; set; }
        public string PinlessDebit { get; set; }
        public string PlanCode { get; set; }
        public string BillbackReason { get; set; }
        public string ReclassCode { get; set; }
        public string PartialAuthIndicator { get; set; }
        public string TransactionType { get; set; }
        public string TransactionMode { get; set; }
        public string TransactionSource { get; set; }
        public string HealthCareCard { get; set; }
        public string AFDCompletionCode { get; set; }
        public string AuthorizationAmountSign { get; set; }
        public string AuthorizationAmount { get; set; }
        /// <summary>
        /// AuthorizationDate and TransactionTime are separate strings, so the caller must put
        /// together any full timestamp.
        /// </summary>
        public string AuthorizationDate { get; set; }
        public string TransactionTime { get; set; }
        /// <summary>
        /// ExpirationDate is plain text, like the other date fields.
        /// </summary>
        public string ExpirationDate { get; set; }
        public string AuthorizationSICCode { get; set; }
        public string AVSFlag { get; set; }
        public string CVC2Result { get; set; }
        public string CVV2Result { get; set; }
        public string SalesTaxAmountSign { get; set; }
        public string SalesTaxAmount { get; set; }
        public string InvoiceAmountSign { get; set; }
        public string InvoiceAmount { get; set; }
        /// <summary>
        /// Product data comes as numbered groups of code, gallons, sign and amount. Groups 1 to 5
        /// are here, and groups 6 to 10 follow later in the class, so code that walks all products
        /// must cover both blocks.
        /// </summary>
        public string ProductCode1 { get; set; }
        public string ProductGallons1 { get; set; }
        public string ProductAmountSign1 { get; set; }
        public string ProductAmount1 { get; set; }
        public string ProductCode2 { get; set; }
        public string ProductGallons2 { get; set; }
        public string ProductAmountSign2 { get; set; }
        public string ProductAmount2 { get; set; }
        public string ProductCode3 { get; set; }
        public string ProductGallons3 { get; set; }
        public string ProductAmountSign3 { get; set; }
        public string ProductAmount3 { get; set; }
        public string ProductCode4 { get; set; }
        public string ProductGallons4 { get; set; }
        public string ProductAmountSign4 { get; set; }
        public string ProductAmount4 { get; set; }
        public string ProductCode5 { get; set; }
        public string ProductGallons5 { get; set; }
        public string ProductAmountSign5 { get; set; }
        public string ProductAmount5 { get; set; }
        public string VehicleNumber { get; set; }
        public string Odometer { get; set; }
        public string DriverID { get; set; }
        public string SpecialReference1 { get; set; }
        public string SpecialReference2 { get; set; }
        public string AuthorizationResponseCode { get; set; }
        public string ConvenienceFeeAmountSign { get; set; }
        public string ConvenienceFeeAmount { get; set; }
        /// <summary>
        /// SubMerchantID and SoftDescriptor are free text, and no length or format is enforced
        /// here.
        /// </summary>
        public string SubMerchantID { get; set; }
        public string SoftDescriptor { get; set; }
        public string BankReferenceNumber { get; set; }
        public string AuthSource { get; set; }
        public string CATLevel { get; set; }
        public string CardholderIDMethod { get; set; }
        public string CardPresenceIndicator { get; set; }
        public string MerchantReferenceNumber { get; set; }
        public string TotalAuthAmountSign { get; set; }
        public string TotalAuthAmount { get; set; }
        public string MarketSpecificIndicator { get; set; }
        public string VisaServiceDevelop { get; set; }
        public string VisaPurchaseIdentifierFormat { get; set; }
        public string VisaPurchaseIdentifier { get; set; }
        public string VisaChipConditionCode { get; set; }
        public string MCSecurityProtocol { get; set; }
        public string MCCardholderAuthentication { get; set; }
        public string VisaProductID { get; set; }
        /// <summary>
        /// The second block of product groups continues the numbering from 6. Groups that are not
        /// used stay null.
        /// </summary>
        public string ProductCode6 { get; set; }
        public string ProductGallons6 { get; set; }
        public string ProductAmountSign6 { get; set; }
        public string ProductAmount6 { get; set; }
        public string ProductCode7 { get; set; }
        public string ProductGallons7 { get; set; }
        public string ProductAmountSign7 { get; set; }
        public string ProductAmount7 { get; set; }
        public string ProductCode8 { get; set; }
        public string ProductGallons8 { get; set; }
        public string ProductAmountSign8 { get; set; }
        public string ProductAmount8 { get; set; }
        public string ProductCode9 { get; set; }
        public string ProductGallons9 { get; set; }
        public string ProductAmountSign9 { get; set; }
        public string ProductAmount9 { get; set; }
        public string ProductCode10 { get; set; }
        public string ProductGallons10 { get; set; }
        public string ProductAmountSign10 { get; set; }
        public string ProductAmount10 { get; set; }
        public string Filler { get; set; }
        /// <summary>
        /// CreatedOn is the only DateTime here; it stays null until assigned, since nothing sets a
        /// default.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public string EncryptedCardNumber { get; set; }
    }
}
