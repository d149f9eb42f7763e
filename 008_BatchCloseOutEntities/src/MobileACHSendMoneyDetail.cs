/*
 * Holds one send-money request with routing and account numbers, request id, amount, invoice and
 * receipt numbers, payment status, and who created or last changed it and when.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileACHSendMoneyDetail
    {
        public int Id { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string RequestId { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string InvoiceNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string PaymentStatus { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance reads false (not failed) until it is set.
        /// </summary>
        public bool IsTransactionFailed { get; set; }
    }
}
