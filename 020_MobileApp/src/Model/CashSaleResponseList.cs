/*
 * Response envelope that pairs a single CashReceiptResponseData object (not a collection) with
 * string Status, StatusCode and Message fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CashSaleResponseList
    {
        public CashReceiptResponseData ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}
