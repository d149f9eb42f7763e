/*
 * Carries one batch item: a nullable long BatchID, merchant and terminal IDs, an amount, two image
 * strings, status text, and nullable timestamps.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_MRDCBatchTransactionDetail
    {
        public int ID { get; set; }
        public long? BatchID { get; set; }
        public DateTime? BatchDate { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// This is a nullable decimal, so a missing amount stays null instead of reading as zero.
        /// </summary>
        public decimal? MRDCCheckAmount { get; set; }
        public string BatchReference { get; set; }
        public string ItemRefrence { get; set; }
        public string FrontImage { get; set; }
        public string RearImage { get; set; }
        public string IQAStatus { get; set; }
        public string StatusDescription { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? RequestDate { get; set; }
        public string TransactionType { get; set; }
        public int? UserID { get; set; }
        public string TerminalID { get; set; }
    }
}
