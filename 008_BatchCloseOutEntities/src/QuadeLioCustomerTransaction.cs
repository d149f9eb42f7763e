/*
 * Describes one customer payment transaction, tying an invoice and a customer payment profile to
 * an amount, status and item details; most value fields are nullable, so a reader has to allow for
 * null amounts, dates and ids.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class QuadeLioCustomerTransaction
    {
        public int ID { get; set; }
        public string TransactionID { get; set; }
        public string InvoiceID { get; set; }
        public string CustomerProfileID { get; set; }
        public string CustPaymentProfileId { get; set; }
        public int? EcomTransactionId { get; set; }
        public double? Amount { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsDeleted { get; set; }
        public string PaymentType { get; set; }
        public long? ACHTransactionId { get; set; }
        public string ItemName { get; set; }
        public double? ItemPrice { get; set; }
        public double? CreativeFeeAmount { get; set; }
        /// <summary>
        /// UserID and RecurringID are non-nullable ints, so an unset value reads as 0 rather than
        /// null.
        /// </summary>
        public int UserID { get; set; }
        public bool IsMarketingTransaction { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public int RecurringID { get; set; }

    }
}
