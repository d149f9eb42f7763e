/*
 * Customer request whose property names mix snake_case and PascalCase and carry no serializer
 * attributes, so a serializer that uses property names sends them as spelled and renaming one
 * changes the field; account_id and id are both ints.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapCustomerRequest
    {
        public int account_id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string phone_number { get; set; }
        public string WhatsappCountryCode { get; set; }
        public string WhatsappNumber { get; set; }
        public string token { get; set; }
        public string merchantId { get; set; }
        public int id { get; set; }
    }
}
