/*
 * A reprint reply with status, code and message, one reprint data object, a list of report rows,
 * packet and invoice counts, and a double Total.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraInvoiceReprintResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public IxdaraInvoiceReprintResponseData ResponseData { get; set; }
        public List<IxdaraInvoiceReportResponseData> InvoiceReportData { get; set; }
        public int PacketCount { get; set; }
        public double Total { get; set; }
        public int InvoiceCount { get; set; }
    }
}
