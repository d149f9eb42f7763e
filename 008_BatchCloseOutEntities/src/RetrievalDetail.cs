/*
 * Holds one retrieval request as a flat row. It carries merchant and hierarchy identity, request
 * and due dates, reason and case data, card and transaction details, processed and submitted
 * amounts with their signs, and status and fulfillment dates. Only Id and CreatedOn are typed;
 * every other value is a string that callers must parse.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RetrievalDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string RequestDate { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string IDSCaseNumber { get; set; }
        /// <summary>
        /// DueDate, RequestDate, StatusDate and FulfillmentDate are text, so ordering or comparing
        /// them needs parsing into dates first.
        /// </summary>
        public string DueDate { get; set; }
        public string Acquirerreferencenumber { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string ExpDate { get; set; }
        public string TransactionDate { get; set; }
        public string LoadDate { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// The processed and submitted amounts each have their own sign string, so a signed value
        /// needs both fields. Their currency codes sit beside them.
        /// </summary>
        public string ProcessedTransactionAmountSign { get; set; }
        public string ProcessedTransactionAmount { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string AirlineTicketNumber { get; set; }
        public string SICCode { get; set; }
        public string StatusDate { get; set; }
        public string FulfillmentDate { get; set; }
        public string StatusCode { get; set; }
        public string SubMerchantID { get; set; }
        public string SoftDescriptor { get; set; }
        public string SpecialReference2 { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string SubmittedTransactionAmountSign { get; set; }
        public string SubmittedTransactionAmount { get; set; }
        public string LoanNumber { get; set; }
        public string WorkOrderNumber { get; set; }
        public string MobileIndicator { get; set; }
        public string UserData2 { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string SpecialReference1 { get; set; }
        public string DebitNetworkID { get; set; }
        public string DebitNetworkDescription { get; set; }
        /// <summary>
        /// EncryptedCardNumber is separate from CardNumber, and nothing here fills one from the
        /// other.
        /// </summary>
        public string EncryptedCardNumber { get; set; }
    }
}
