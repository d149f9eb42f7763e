/*
 * Full customer record: identity and contact details, WhatsApp contact, billing and shipping
 * address parts, audit fields and saved card-on-file data. Billing and shipping addresses use
 * parallel sets of string properties.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Customer
    {
        /// <summary>
        /// CustomerID is nullable, so a record without an assigned ID holds null instead of zero.
        /// </summary>
        public int? CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public bool IsActive { get; set; }
        public int UserId { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// CreatedDate and ModifiedDate are strings, while CreatedBy and ModifiedBy are
        /// non-nullable ints that read as zero when never set.
        /// </summary>
        public string CreatedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string Address { get; set; }
        public string Street { get; set; }
        public string Suite { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsCardOnFile { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
        public string WhatsappNumber { get; set; }
        public string WhatsappCountryCode { get; set; }
        /// <summary>
        /// COFId and the Card fields describe a stored card. COFId is a non-nullable int, so an
        /// unset value is zero.
        /// </summary>
        public int COFId { get; set; }
        public string CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string CardZipCode { get; set; }
    }
}
