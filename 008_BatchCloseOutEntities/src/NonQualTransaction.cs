/*
 * Holds one non-qualified transaction row. Every field except the integer Id and the nullable
 * CreatedOn is a string, so counts, amounts, rates, percentages and the batch date arrive as text
 * and must be parsed before any arithmetic or date comparison.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class NonQualTransaction
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string BatchDate { get; set; }
        public string ProcessCurrencyCode { get; set; }
        public string CardType { get; set; }
        public string NonQualReasonCode { get; set; }
        public string NonQualDescription { get; set; }
        public string TransactionCount { get; set; }
        /// <summary>
        /// Amounts keep their sign in a separate field, so ProcessedTransactionAmount pairs with
        /// the sign just above it and SubmittedTransactionAmount with its own sign. Reading an
        /// amount without its sign loses its direction.
        /// </summary>
        public string ProcessedTransactionAmountSign { get; set; }
        public string ProcessedTransactionAmount { get; set; }
        public string InterchangeAmountSign { get; set; }
        public string NonQualAmount { get; set; }
        public string Rate { get; set; }
        public string SalesPercentbyAmount { get; set; }
        public string SalesPercentbyCount { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string SubmittedTransactionAmountSign { get; set; }
        public string SubmittedTransactionAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
