/*
 * Identifies one invoice by user id, merchant, terminal and invoice number, with a free-form type
 * string.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaReprint
    {
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string InvoiceNumber { get; set; }
        public string Type { get; set; }
    }
}
