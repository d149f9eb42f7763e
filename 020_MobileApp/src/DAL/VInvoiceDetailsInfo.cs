/*
 * Holds one invoice-details row as a flat set of auto-properties with no logic, so each value is
 * exactly what the caller assigns. Nullable properties stay null when no value was given, and the
 * bool properties read as false until set.
 */
using System;


namespace MobileApp.DAL
{
    public partial class VInvoiceDetailsInfo
    {
        public int ID { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmailId { get; set; }
        public string InvoiceType { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Nothing here ties IsSubUser to userID or Parent_UserID; each of the three is set on its
        /// own.
        /// </summary>
        public Nullable<int> userID { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public string EmployeeName { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TotalAmount is a double while PaidAmount is a decimal, so comparing the two needs an
        /// explicit conversion, such as (decimal)TotalAmount.Value after a null check on both.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public string MerchantId { get; set; }
        public string transactionID { get; set; }
        public Nullable<int> OverDueDate { get; set; }
        public string InvoicePaymentStatus { get; set; }
        public bool IsDraft { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string AdditionalRecipients { get; set; }
        public string CustomerMobileNumber { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        /// <summary>
        /// DueDates, Created_Date and Issue_Date are separate from DueDate, CreatedDate and
        /// IssueDate; setting one never updates the other.
        /// </summary>
        public Nullable<System.DateTime> DueDates { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public string DisplayInvoiceType { get; set; }
        public Nullable<System.DateTime> Issue_Date { get; set; }
        public Nullable<System.DateTime> InvoicePaidDate { get; set; }
        public string WhatsappNumber { get; set; }
        public string CountryCodeKeyValue { get; set; }
    }
}
