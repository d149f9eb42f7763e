/*
 * Holds one sale entry with totals, tip, tax, status, reason and location as plain properties.
 * Every number and date is nullable, and Latitude and Longitude are strings, so numeric use of the
 * location needs parsing first.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileTopSellingInMonth_Result
    {
        public Nullable<double> TotalAmount { get; set; }

        
        public string InvoiceNumber { get; set; }

        
        public Nullable<System.DateTime> IssueDate { get; set; }

        
        public string RecieptNumber { get; set; }

        
        public string Latitude { get; set; }

        
        public string Longitude { get; set; }

        
        public Nullable<System.DateTime> DueDate { get; set; }

        
        public string PaymentStatus { get; set; }

        
        public Nullable<double> TipAmount { get; set; }

        
        public Nullable<double> TaxAmount { get; set; }

        
        public Nullable<double> SubTotalAmount { get; set; }

        
        public string Reason { get; set; }
    }
}
