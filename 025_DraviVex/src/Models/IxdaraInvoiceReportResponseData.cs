/*
 * Holds a reduced summary of one invoice for report output: number, totals, status, dates,
 * RFNNumber and a non-nullable PacketCount that defaults to 0.
 */
using System;

namespace DraviVex.Models
{
    public class IxdaraInvoiceReportResponseData
    {
        public string InvoiceNumber { get; set; }
        public double? TotalAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string PaymentStatus { get; set; }

        public DateTime? IssueDate { get; set; }
        public DateTime? DueDate { get; set; }

        public int PacketCount { get; set; }
        public string RFNNumber { get; set; }
    }
}
