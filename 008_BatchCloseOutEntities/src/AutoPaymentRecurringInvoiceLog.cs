/*
 * Logs one recurring invoice payment entry, linking an invoice to its parent invoice, to a COFId
 * and COFType, and to a customer and a user, with the request data, a message, the payment status
 * and location, and whether it was paid.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class AutoPaymentRecurringInvoiceLog
    {
        public long PK_ID { get; set; }
        public long InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string PaymentStatus { get; set; }
        public long Parent_InvoiceId { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public long COFId { get; set; }
        public string COFType { get; set; }
        public long CustomerId { get; set; }
        public long UserId { get; set; }
        /// <summary>
        /// Non-nullable, so a new log entry reads false until set.
        /// </summary>
        public bool IsPaid { get; set; }
        public string RequestData { get; set; }
        public string Message { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        /// <summary>
        /// DueDate and NextTransactionDate may be null, while CreatedDateTime always holds a value.
        /// </summary>
        public Nullable<System.DateTime> NextTransactionDate { get; set; }
        public string PaymentLocation { get; set; }
    }
}
