/*
 * Reply whose TipAdjustmentList holds one InvoicePaymentList, while PacketCount, RowCount and
 * IsDataLeft counters sit beside the Status, StatusCode and Message strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetTipAdjustmentResponse
    {
        public InvoicePaymentList TipAdjustmentList { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public int PacketCount { get; set; }
        public int RowCount { get; set; }
        public bool IsDataLeft { get; set; }
    }
}
