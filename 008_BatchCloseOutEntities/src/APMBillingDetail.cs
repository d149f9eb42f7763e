/*
 * Holds one billing detail record with every field stored as a string, including dates, signs,
 * amounts and rate; only Id and the nullable CreatedOn have other types.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class APMBillingDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantOrderNumber { get; set; }
        public string VendorTransactionID { get; set; }
        public string TransactionDate { get; set; }
        public string BillingDate { get; set; }
        public string TransactionSign { get; set; }
        /// <summary>
        /// Each amount and its sign are separate strings (TransactionSign with TransactionAmount,
        /// BillingSign with BillingAmount), so building a signed number means parsing both and
        /// combining them.
        /// </summary>
        public string TransactionAmount { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string PaymentScheme { get; set; }
        public string BillingSign { get; set; }
        public string BillingAmount { get; set; }
        public string BillingRate { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
