/*
 * Holds one shipping address for an invoice, with a delete flag and a virtual InvoiceDetails link;
 * InvoiceID is a plain int kept beside that link, so assigning one never changes the other within
 * this class.
 */
using System;

namespace MobileApp.DAL
{
    public partial class InvoiceShippingAddress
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
        public DateTime? CreatedOn { get; set; }
        public bool IsDelete { get; set; }

        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}
