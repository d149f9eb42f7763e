/*
 * Report row for one order holding ids, amounts, status and tender fields. UserId is int? but
 * Parent_UserID is int. TotalAmountPaid is a bool flag, not an amount, and sits beside the double?
 * TotalAmount and the decimal? PaidAmount.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_getTransactionReport_Result
    {
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        public int Parent_UserID { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public bool TotalAmountPaid { get; set; }
        public string PaymentStatus { get; set; }
        public string OrderNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public double TipAmount { get; set; }
        public int RegisterId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
    }
}
