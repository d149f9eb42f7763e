/*
 * Wraps one OrderConfigurationResponseData with Status, StatusCode and Message strings;
 * ResponseData is null unless it is assigned.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class OrderConfigurationResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public OrderConfigurationResponseData ResponseData { get; set; }
    }
}
