/*
 * Holds the result fields of a closed ticket: invoice and RFNumber values, merchant and terminal
 * ids, auth code, host, batch, account and payment mode, control number and signature, opening
 * data, and the amount split.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class CloseTicketResponseData
    {
        public string InvoiceNumber { get; set; }
        public string RFNumber { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// A string here, though the request and TransactionInfo hold SystemTrace as an int and
        /// OpenTrace below is an int, so converting between them needs parsing.
        /// </summary>
        public string SystemTrace { get; set; }
        public string Host { get; set; }
        public string Batch { get; set; }
        public string AccountNumber { get; set; }
        public string PaymentMode { get; set; }
        public string ControlNumber { get; set; }
        public string ControlSignature { get; set; }
        public string OpenDate { get; set; }
        public int OpenTrace { get; set; }
        /// <summary>
        /// Amounts are decimal, while InvoiceDetails holds its totals and taxes as nullable
        /// doubles, so copying needs explicit conversion.
        /// </summary>
        public decimal SubTotalAmount { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
