/*
 * Holds one line of an invoice report: nullable totals and dates, invoice number, payment status
 * and RFNNumber, with no key member.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Usp_GetInvoiceReport_Result
    {
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// Both dates are nullable, so a report line may lack either one.
        /// </summary>
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string RFNNumber { get; set; }
    }
}
