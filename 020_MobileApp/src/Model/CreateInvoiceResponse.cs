/*
 * Reply to a create-invoice call: the invoice data plus the Status, StatusCode and Message triple.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CreateInvoiceResponse
    {
        public CreateInvoiceResponseData ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}
