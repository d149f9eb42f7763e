/*
 * Sign-up request of twelve string fields: contact and address details, a password, merchant_id
 * and timezone. Names mix snake_case and PascalCase and carry no serializer attributes.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapSignUpRequestData
    {
        public string dba { get; set; }
        public string phone_number { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string password { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string merchant_id { get; set; }
        public string timezone { get; set; }
    }
}
