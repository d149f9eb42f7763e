/*
 * One transaction summary: TotalAmount, TipAmount, TaxAmount and SubTotalAmount are doubles,
 * IssueDate is a string while DueDate is a non-nullable DateTime, and latitude and longitude stay
 * strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TransactionResponseData
    {
        public double TotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string IssueDate { get; set; }
        public string ReceiptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public DateTime DueDate { get; set; }
        public string PaymentStatus { get; set; }
        public double TipAmount { get; set; }
        public double TaxAmount { get; set; }
        public double SubTotalAmount { get; set; }
        public string Reason { get; set; }
    }
}
