/*
 * Holds one shipping address for an invoice. InvoiceID and the InvoiceDetail reference are set
 * independently, and IsDelete is a non-nullable flag that starts false.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InvoiceShippingAddress
    {
        public int ShippingID { get; set; }
        public int InvoiceID { get; set; }
        public string FullName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public bool IsDelete { get; set; }

        public virtual InvoiceDetail InvoiceDetail { get; set; }
    }
}
