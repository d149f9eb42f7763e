/*
 * Holds one chargeback or dispute line as flat, mostly textual fields. Apart from Id and
 * CreatedOn, every property is a string, including dates, amounts and their signs, so callers
 * parse them themselves. The class is partial and declares no methods, so any behaviour lives in
 * another partial declaration or in the code that fills and reads it. ChargebackDetail1 carries
 * the same leading properties in the same order, ending at CreatedOn.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ChargebackDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string DisputeType { get; set; }
        public string RequestType { get; set; }
        /// <summary>
        /// Dates here are strings, so sorting or comparing them compares text, not dates. Under
        /// ordinal comparison "9" orders after "10", so parse them before comparing.
        /// </summary>
        public string StatusDate { get; set; }
        public string StatusDescription { get; set; }
        public string RequestDate { get; set; }
        public string ChargebackCurrencyCode { get; set; }
        /// <summary>
        /// The dispute, processed, adjustment and submitted values each keep the amount and the
        /// sign as separate strings. A signed value is only available by reading both properties
        /// together.
        /// </summary>
        public string DisputeAmountSign { get; set; }
        public string DisputeAmount { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string IDSCaseNumber { get; set; }
        public string DueDate { get; set; }
        public string AcquirerReferenceNumber { get; set; }
        public string ChargebackCycle { get; set; }
        public string FirstChargebackDate { get; set; }
        public string SecondChargebackDate { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// CardNumber and EncryptedCardNumber are independent strings, so setting one does not
        /// change the other.
        /// </summary>
        public string CardNumber { get; set; }
        public string ExpDate { get; set; }
        public string AdjustmentDate { get; set; }
        public string TransactionDate { get; set; }
        public string BatchDate { get; set; }
        public string BatchNumber { get; set; }
        public string ProcessedTransactionCurrencyCode { get; set; }
        public string ProcessedTransactionAmountSign { get; set; }
        public string ProcessedTransactionAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string AirlineTicketNumber { get; set; }
        public string SICCode { get; set; }
        public string ReceiveDate { get; set; }
        public string AdjustmentAmountSign { get; set; }
        public string AdjustmentAmount { get; set; }
        public string SubMerchantID { get; set; }
        public string SoftDescriptor { get; set; }
        public string SpecialReference2 { get; set; }
        public string SubmittedTransactionCurrencyCode { get; set; }
        public string SubmittedTransactionAmountSign { get; set; }
        public string SubmittedTransactionAmount { get; set; }
        public string TransactionServiceCode { get; set; }
        public string TransactionPOSEntryMode { get; set; }
        public string WorkType { get; set; }
        public string LoanNumber { get; set; }
        public string WorkOrderNumber { get; set; }
        public string MobileIndicator { get; set; }
        public string UserData2 { get; set; }
        public string Filler { get; set; }
        /// <summary>
        /// CreatedOn is the only DateTime, and it is nullable. The properties from DebitNetworkID
        /// onward have no counterpart on ChargebackDetail1, so copying between the two types drops
        /// them.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string DebitNetworkID { get; set; }
        public string DebitNetworkDescription { get; set; }
        public string SpecialReference1 { get; set; }
        public string CBResponseReceived { get; set; }
        public string CurrentStatus { get; set; }
        public string RespondedonDate { get; set; }
        public string CustomTracking { get; set; }
        public string EncryptedCardNumber { get; set; }
    }
}
