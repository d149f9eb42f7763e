/*
 * Records one money send request with routing and account numbers, a decimal? amount, invoice and
 * receipt numbers, a status string and audit fields; IsTransactionFailed is a plain bool, so it
 * reads false until set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileACHSendMoneyDetails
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
        public bool IsTransactionFailed { get; set; }
    }
}
