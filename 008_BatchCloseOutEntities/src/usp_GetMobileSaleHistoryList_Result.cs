/*
 * Holds one sale history row. The bool flags read false when unset, and TotalAmount is the only
 * nullable number.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileSaleHistoryList_Result
    {
        public Nullable<double> TotalAmount { get; set; }
        public bool TotalAmountPaid { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        public string CardNumber { get; set; }
        public bool IsSplitPayment { get; set; }
        public bool IsRefundable { get; set; }
    }
}
