/*
 * Holds one invoice entry with payer, amounts, dates and recurrence fields as plain properties,
 * with no logic. Amounts use two numeric types: PaidAmount is decimal while the total, subtotal
 * and tax fields are double, so combining them needs an explicit cast in C#.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetInvoiceViewSeries_Result
    {
        public int? UserId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserFullName { get; set; }

        public string EmailId { get; set; }

        public string PhoneNumber { get; set; }

        public string MerchantId { get; set; }

        public string InvoiceNumber { get; set; }

        public string TenderType { get; set; }

        public decimal? PaidAmount { get; set; }

        public string PaymentMode { get; set; }

        public string PaymentStatus { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// IsRecurring, IsDraft and IsInvoiceCanceled are non-nullable and default to false,
        /// whereas IsDeleted and EndSeries further down are bool? and can be null.
        /// </summary>
        public bool IsRecurring { get; set; }

        public int InvoiceId { get; set; }

        public bool IsDraft { get; set; }

        public bool IsInvoiceCanceled { get; set; }

        public double? TotalAmount { get; set; }

        public double? SubTotalAmount { get; set; }

        public double? TaxAmount { get; set; }

        public double? TaxPercentage { get; set; }

        public DateTime? InvoiceCanceledDate { get; set; }

        public string Parent_InvoiceNumber { get; set; }

        public int? RecurringID { get; set; }

        public string RepeatType { get; set; }

        public bool? IsDeleted { get; set; }
        public int? RepeatCount { get; set; }
        public bool? EndSeries { get; set; }
    }
}
