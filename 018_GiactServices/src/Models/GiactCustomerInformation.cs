/*
 * Customer identity data that GverifyRequest carries: a person or business name, one address line,
 * city, state, zip and country, phone, tax id and an optional date of birth.
 */
using System;

namespace GiactServices.Models
{
    public class GiactCustomerInformation
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string AddressLine1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public string TaxId { get; set; }
        /// <summary>
        /// Nullable, so a request can leave out the date of birth, which matters for a business
        /// customer.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
    }
}
