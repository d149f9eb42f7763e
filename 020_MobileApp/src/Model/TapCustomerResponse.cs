/*
 * Customer reply with a boolean status, an int statusCode and a TapCustomerData payload.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapCustomerResponse
    {
        public bool status { get; set; }
        public int statusCode { get; set; }
        public TapCustomerData data { get; set; }
    }
}
