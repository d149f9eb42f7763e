/*
 * Refund request carrying a CardDetails object, InvoiceNumber, ReceiptNumber and GiftCardQRCode
 * strings, the IsRetail flag, device type, sub-user id and caller fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TransactionRefundRequest
    {
        public CardDetails CardDetail { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsRetail { get; set; }
        public string DeviceType { get; set; }
        public int SubUserId { get; set; }
        public string GiftCardQRCode { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public string ReceiptNumber { get; set; }
    }
}
