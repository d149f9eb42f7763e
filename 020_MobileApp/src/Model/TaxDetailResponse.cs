/*
 * Envelope with string StatusCode, Status and Message around one TaxResponseData payload.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TaxDetailResponse
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public TaxResponseData ResponseData { get; set; }
    }
}
