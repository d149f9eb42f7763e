/*
 * Carries the fields of a close request: user, merchant and terminal ids, invoice number, system
 * trace, a non-nullable amount and the device type.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class CloseTalriVikRequest
    {
        public int UserID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Plain int, as in TransactionInfo.SystemTrace, while CloseTicketResponseData returns it
        /// as a string.
        /// </summary>
        public int SystemTrace { get; set; }
        public double TransactionAmount { get; set; }
        public string DeviceType { get; set; }
    }
}
