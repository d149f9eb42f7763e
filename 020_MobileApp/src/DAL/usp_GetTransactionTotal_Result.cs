/*
 * Totals record in which the cash and check sums are decimal?, the tip total is double? and the
 * check count is int?. Summing cash and tip therefore needs a cast, and any null operand gives
 * null.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetTransactionTotal_Result
    {
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string OrderNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<decimal> TotalCash { get; set; }
        public Nullable<decimal> TotalCheck { get; set; }
        public Nullable<double> TotalTip { get; set; }
        public Nullable<int> NoOfChecks { get; set; }
        public Nullable<System.DateTime> LastSubmittedDate { get; set; }
    }
}
