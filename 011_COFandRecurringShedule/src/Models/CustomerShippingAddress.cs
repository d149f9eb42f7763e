using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Customer shipping address, split into address, street, suite, city, state, zip code and
    /// country, with an IsSameAddress flag.
    /// </summary>
    public class CustomerShippingAddress
    {
        public bool IsSameAddress { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingState { get; set; }
        public string ShippingZipCode { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingStreet { get; set; }
        public string ShippingSuite { get; set; }
    }
}
