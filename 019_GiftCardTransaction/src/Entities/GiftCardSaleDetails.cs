/*
 * Records one gift card amount against an invoice, by invoice id, invoice number and the
 * InvoiceDetails navigation, with a type string, timestamp, and user and transaction ids.
 */
using System;

namespace GiftCardTransaction.Entities
{
    public class GiftCardSaleDetails
    {
        public int ID { get; set; }
        public Nullable<int> InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        public string GiftCardNumber { get; set; }
        public Nullable<double> Amount { get; set; }
        public string Type { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> TransactionId { get; set; }

        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}
