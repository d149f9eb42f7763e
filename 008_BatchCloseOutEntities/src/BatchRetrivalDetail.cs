/*
 * Holds one batch retrieval record as plain auto-properties. Apart from ID, every field is a
 * reference type or Nullable, so any of them may be absent, and the class itself enforces no rule
 * about which must be filled.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;    public class BatchRetrivalDetail
    {
        public int ID { get; set; }
        /// <summary>
        /// BatchID (a nullable long) and BatchNumber (a string) are separate fields, and nothing
        /// here keeps them consistent.
        /// </summary>
        public Nullable<long> BatchID { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public Nullable<System.DateTime> RequestDate { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string IDSCaseNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string AcquirerReferenceNumber { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public Nullable<System.DateTime> LoadDate { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// Amounts are kept as text with the sign in its own field. Any arithmetic must parse the
        /// amount and apply the sign separately, and the class does neither.
        /// </summary>
        public string ProcessedTransactionAmountSign { get; set; }
        public string ProcessedTransactionAmount { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string AirlineTicketNumber { get; set; }
        public string SICCode { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<System.DateTime> FulfillmentDate { get; set; }
        public string StatusCode { get; set; }
        public string SubMerchantID { get; set; }
        public string SoftDescriptor { get; set; }
        public string SpecialReference2 { get; set; }
        /// <summary>
        /// The submitted currency, sign and amount mirror the processed trio. The two sets are
        /// stored independently, with no conversion between them.
        /// </summary>
        public string SubmittedCurrencyCode { get; set; }
        public string SubmittedTransactionAmountSign { get; set; }
        public string SubmittedTransactionAmount { get; set; }
        public string LoanNumber { get; set; }
        public string WorkOrderNumber { get; set; }
        public string MobileIndicator { get; set; }
        public string UserData2 { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string SpecialReference1 { get; set; }
        public string DebitNetworkID { get; set; }
        public string DebitNetworkDescription { get; set; }
        public Nullable<int> SourceID { get; set; }
    }
}
