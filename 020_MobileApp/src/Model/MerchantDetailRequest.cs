/*
 * Carries a merchant's contact, address, time-zone and password fields as strings, with no
 * validation or logic.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class MerchantDetailRequest
    {
        public string Country { get; set; }
        public string DBAName { get; set; }
        /// <summary>
        /// TapMerchantID is a string, and nothing in this class checks its format.
        /// </summary>
        public string TapMerchantID { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string zip { get; set; }
        public string Password { get; set; }
        public string TimeZone { get; set; }
    }
}
