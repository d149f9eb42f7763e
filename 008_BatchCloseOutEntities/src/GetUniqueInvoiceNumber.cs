/*
 * Links a required ID to an optional InvoiceID and its invoice number string.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetUniqueInvoiceNumber
    {
        public int ID { get; set; }
        public Nullable<int> InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
