/*
 * Holds one invoice row together with its recurring schedule and customer names, as settable
 * auto-properties with no behaviour. Plain bool flags such as IsDraft, IsRecurringPayment,
 * IsActive and IsInvoiceCanceled default to false, while the dates are DateTime? and default to
 * null.
 */
namespace BatchCloseOut.Entities
{
using System;

public class vw_RecurringSchedule
{
    public int ID { get; set; }

    public int InvoiceID { get; set; }

    public string InvoiceNumber { get; set; }

    public bool IsSubUser { get; set; }

    /// <summary>
    /// UserID and Parent_UserID are both int?, so either can be null; IsSubUser is a separate bool.
    /// </summary>
    public int? UserID { get; set; }

    public int? Parent_UserID { get; set; }

    public string EmployeeName { get; set; }

    public string PaymentStatus { get; set; }

    /// <summary>
    /// TotalAmount is double? while PaidAmount is decimal?, so comparing them, for example to find
    /// an unpaid balance, needs an explicit conversion.
    /// </summary>
    public double? TotalAmount { get; set; }

    public string TenderType { get; set; }

    public bool IsDraft { get; set; }

    public DateTime? IssueDate { get; set; }

    public DateTime? SearchFromDate { get; set; }

    public DateTime? SearchToDate { get; set; }

    public DateTime? DueDate { get; set; }

    public DateTime? CreatedDate { get; set; }

    public string CustomerFirstname { get; set; }

    public string CustomerLastName { get; set; }

    public string CustomerName { get; set; }

    public bool IsRecurringPayment { get; set; }

    public string InvoiceTitle { get; set; }

    public string RepeatType { get; set; }

    public int? RepeatCount { get; set; }

    public string EndType { get; set; }

    public int RecurringID { get; set; }

    public bool IsActive { get; set; }

    public string FrequencyMessage { get; set; }

    public string FrequencyEndMessage { get; set; }

    public string Parent_InvoiceNumber { get; set; }

    public bool IsInvoiceCanceled { get; set; }

    public DateTime? InvoiceCanceledDate { get; set; }

    public string Status { get; set; }

    public decimal? PaidAmount { get; set; }

}
}
