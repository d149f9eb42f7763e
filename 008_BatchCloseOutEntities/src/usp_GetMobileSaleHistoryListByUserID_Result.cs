/*
 * Holds one sale history row. TotalAmountPaid is a bool flag rather than an amount, TotalAmount is
 * a Nullable<double>, and the card number is kept as a string.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileSaleHistoryListByUserID_Result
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
