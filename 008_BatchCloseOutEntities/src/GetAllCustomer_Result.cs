/*
 * Plain property bag for one customer record with billing and shipping address fields, and no
 * behavior.
 */
namespace BatchCloseOut.Entities
{
    public class GetAllCustomer_Result
    {
        /// <summary>
        /// The lower-case name is used as it stands; an unset value reads as 0.
        /// </summary>
        public int customerid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string MobileNumber { get; set; }
        public string Address { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZipCode { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false. Nothing here copies the billing address into the
        /// shipping fields when it is true.
        /// </summary>
        public bool IsSameAddress { get; set; }
        /// <summary>
        /// A string, not a bool, so any yes/no meaning depends on the text values that callers
        /// agree on.
        /// </summary>
        public string TaxExemption { get; set; }
    }
}
