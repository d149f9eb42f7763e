/*
 * Reply carrying a list of Customer records with the Message, Status and StatusCode triple.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CustomerResponse
    {
        public List<Customer> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
