/*
 * Envelope whose ResponseData is a list of DiscountDetails, with Message, Status and StatusCode
 * strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DiscountDataResponse
    {
        public List<DiscountDetails> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
