/*
 * Holds one cash sale record: amount, issue date and time as text, invoice number, tender type,
 * open order ID and flags for payment, split, refund and draft state.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CashSaleResponse
    {
        /// <summary>
        /// Amount is nullable, so an unset amount reads as null rather than zero.
        /// </summary>
        public double? Amount { get; set; }
        public string IssueDate { get; set; }
        public string IssueTime { get; set; }
        public string InvoiceNumber { get; set; }
        public string TenderType { get; set; }
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsDraft { get; set; }
        public string OpenOrderID { get; set; }
    }
}
