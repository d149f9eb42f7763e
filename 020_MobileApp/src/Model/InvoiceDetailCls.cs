/*
 * Holds one invoice's details as settable properties with no logic. These cover customer contact,
 * amounts, dates, payment, refund and location fields, and status flags. Nullable members stay
 * null until assigned, so an absent value can be told apart from zero.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class InvoiceDetailCls
    {
        public int Id { get; set; }
        /// <summary>
        /// The tax, total, subtotal, tip and tender amounts are Double?, while Discount and
        /// PaidAmount below are decimal?. Mixing the two in arithmetic needs an explicit cast in
        /// C#.
        /// </summary>
        public Double? TaxPercentage { get; set; }
        public Double? TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Double? TotalAmount { get; set; }
        public Double? SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public int? UserId { get; set; }
        /// <summary>
        /// IssueDate, DueDate and CreatedDate are DateTime? here, unlike the text CreatedDate of
        /// the inventory models.
        /// </summary>
        public DateTime? IssueDate { get; set; }
        public DateTime? DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Double? TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        /// <summary>
        /// Latitude and Longitude are stored as strings, so they are not checked as numbers here.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Double? AmountTender { get; set; }
        public Double? AmountChanges { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
         public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        
        public decimal? Discount { get; set; }
        public decimal? PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
        /// <summary>
        /// TotalAmountPaid is a bool flag; the paid figure itself is held in PaidAmount.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
    }
}
