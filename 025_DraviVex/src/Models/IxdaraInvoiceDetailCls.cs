/*
 * Carries the full set of fields for one invoice record as plain auto-properties with no
 * validation or logic. The fields cover identifiers, customer contact data, tax, tip, tender and
 * total amounts, payment and refund state, and audit fields. Nullable numbers and dates can be
 * left unset as null, whereas each bool property defaults to false when not assigned.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace DraviVex.Models
{
    public class IxdaraInvoiceDetailCls
    {
        /// <summary>
        /// Id is a non-nullable int, so a record whose Id was never assigned reads as 0 rather than
        /// null.
        /// </summary>
        public int Id { get; set; }
        public double? TaxPercentage { get; set; }
        public double? TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public double? TotalAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public int? UserId { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public double? TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double? AmountTender { get; set; }
        public double? AmountChanges { get; set; }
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
        /// <summary>
        /// Discount and PaidAmount are decimal? while the other amounts here are double?, so
        /// combining them in arithmetic needs an explicit conversion.
        /// </summary>
        public decimal? Discount { get; set; }
        public decimal? PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
        /// <summary>
        /// TotalAmountPaid holds a true/false flag rather than a sum, even though it sits among the
        /// money fields.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
    }
}
