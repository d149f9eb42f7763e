/*
 * Holds a customer's name parts, company, five address lines, city, region code, postal code and
 * country, with invoice and due dates. It has no numeric key: CustomerId is a string, and both
 * dates are nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InvoiceDetail1
    {
        public string CustomerId { get; set; }
        public string Title { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string FamilyName { get; set; }
        public string Suffix { get; set; }
        public string CompanyName { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        public string City { get; set; }
        public string CountrySubDivisionCode { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public Nullable<System.DateTime> InvoiceDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
    }
}
