/*
 * Customer and order details tied to a transaction through a nullable TransactionID, so a row can
 * exist without a linked transaction.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TransactionDetail
    {
        public int ID { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public string InvoiceNumber { get; set; }
        public string OrderNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
    }
}
