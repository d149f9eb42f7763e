/*
 * Holds the same chargeback line layout as ChargebackDetail, with the same names, types and order
 * from Id through CreatedOn, but none of that class's later properties. The two types share no
 * base class or interface, so moving data between them means assigning each property in turn. When
 * copying from ChargebackDetail, the debit-network, status-tracking and encrypted card fields are
 * left behind. As in that class, only Id and CreatedOn are not strings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ChargebackDetail1
    {
        /// <summary>
        /// Id is a non-nullable int, so a new instance reads 0 here until it is assigned.
        /// </summary>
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
        public string StatusDate { get; set; }
        public string StatusDescription { get; set; }
        public string RequestDate { get; set; }
        public string ChargebackCurrencyCode { get; set; }
        public string DisputeAmountSign { get; set; }
        /// <summary>
        /// DisputeAmount, ProcessedTransactionAmount, AdjustmentAmount and
        /// SubmittedTransactionAmount each have a separate sign string, and only the pair gives a
        /// signed amount.
        /// </summary>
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
        /// CreatedOn is nullable, so an unset creation time stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
