/*
 * Holds one sale history entry with total, paid flag, issue date, invoice and receipt numbers,
 * tender type and card number; TotalAmountPaid is a non-nullable bool that defaults to false.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileSaleHistoryListByUserID_Result
    {

        public Nullable<double> TotalAmount { get; set; }

        public bool TotalAmountPaid { get; set; }

        public Nullable<System.DateTime> IssueDate { get; set; }

        public string InvoiceNumber { get; set; }

        public string RecieptNumber { get; set; }

        public string TenderType { get; set; }

        public string CardNumber { get; set; }
    }
}
