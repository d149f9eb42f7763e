/*
 * Carries report query input: user, merchant and terminal ids, a date range, and row and packet
 * counts. The dates and counts are held as strings and need parsing before use as dates or
 * numbers.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class InvoiceReportModels
    {
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string RowCount { get; set; }
        public string PacketCount { get; set; }
        /// <summary>
        /// Free text; this class fixes no allowed values.
        /// </summary>
        public string Type { get; set; }
    }
}
