/*
 * Holds one payment transaction row joined with its invoice, as plain auto-properties with no
 * logic. Several concepts have more than one property, such as TenderType and Tender_Type, or the
 * card-number and last-four fields. Each of these is set independently, so the class never keeps
 * them in step.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VTransactionInfo
    {
        public string InvoiceNumber { get; set; }
        public int TransactionID { get; set; }
        /// <summary>
        /// TransactionInfoUserID is a non-nullable int, while InvoiceDetailsUserID and UserID are
        /// nullable. Only the first reads as 0 rather than null when unset.
        /// </summary>
        public int TransactionInfoUserID { get; set; }
        public Nullable<int> InvoiceDetailsUserID { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        public string RecieptNumber { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public bool isTransactionFailed { get; set; }
        /// <summary>
        /// TransactionDate and TransactionTime are held apart. Combining them takes
        /// TransactionDate.Value.Date + TransactionTime.Value after null checks; for example, a
        /// date with a 14:30 time gives that day at 14:30.
        /// </summary>
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<System.DateTime> InvoiceTransactionDate { get; set; }
        public Nullable<System.DateTime> TransactionDate { get; set; }
        public Nullable<System.TimeSpan> TransactionTime { get; set; }
        public bool IsSplitPayment { get; set; }
        public string TenderType { get; set; }
        public string Tender_Type { get; set; }
        public string PaymentType { get; set; }
        public string CardNumber { get; set; }
        public string Last4DigitCardNo { get; set; }
        public string Last4DigitCardNumber { get; set; }
        public string TransactionInfoTblCardNo { get; set; }
        public string TransactionInfoTblLast4CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public int SystemTrace { get; set; }
        public string AuthCode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TransInfoTotalAmount { get; set; }
        public Nullable<double> InvoiceDetailsTotalAmount { get; set; }
        public string CardIssuer { get; set; }
        public string CardType { get; set; }
    }
}
