/*
 * Holds one status row for an alternate payment with every value, amounts and dates included, kept
 * as a string, plus a nullable creation time.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TransactionStatusforAlternatePayment
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string SpecialReference1 { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionRequestTime { get; set; }
        public string TransactionType { get; set; }
        public string TransactionSign { get; set; }
        /// <summary>
        /// This is text, not a number, so any sum or comparison needs a parse first. A plain string
        /// comparison would put "10" before "9".
        /// </summary>
        public string TransactionAmount { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string TransactionStatusDescription { get; set; }
        public string PaymentScheme { get; set; }
        public string VendorRefundID { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
