/*
 * Holds one customer row with contact details, a billing address and a separate set of shipping
 * address fields.
 */
namespace MobileApp.DAL
{
    public class GetAllCustomer_Result
    {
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
        /// IsSameAddress is stored beside both address sets; nothing in this class copies the
        /// billing fields into the shipping fields.
        /// </summary>
        public bool IsSameAddress { get; set; }
        /// <summary>
        /// TaxExemption is free text, not a boolean flag.
        /// </summary>
        public string TaxExemption { get; set; }
    }
}
