/*
 * Identifies an invoice by user, merchant, terminal and invoice number, and adds an int message
 * type, a system trace number and a type string.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaVoid
    {
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string InvoiceNumber { get; set; }
        public int MessageType { get; set; }
        public int SystemTrace { get; set; }
        public string Type { get; set; }
    }
}
