/*
 * Receipt reply with string status fields, a CashReceiptResponseData payload and an extra
 * MessageStatus string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CashReceiptResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public CashReceiptResponseData ResponseData { get; set; }
        public string MessageStatus { get; set; }
    }
}
