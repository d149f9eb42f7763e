/*
 * Envelope holding a list of Tax entries with string Message, Status and StatusCode.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TaxDataResponse
    {
        public List<Tax> ResponseData { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
