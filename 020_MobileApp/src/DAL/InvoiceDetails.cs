/*
 * Holds one invoice as a flat row: customer contact fields, amounts, status flags, and payment,
 * table and recurring details, plus five child collections. The constructor fills every collection
 * with an empty HashSet, so gift card sales, payments, reminders, shipping addresses and recurring
 * schedules can be added without a null check. InvoiceReminders and InvoiceShippingAddress each
 * carry a virtual InvoiceDetails back-reference, so those items can be reached from either side.
 * Non-nullable flags and counters read false or 0 until set, while nullable ones read no value.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.DAL
{
    public partial class InvoiceDetails
    {
        /// <summary>
        /// The constructor assigns virtual properties, which calls overridable setters; the
        /// attribute silences that analysis warning, and a subclass override of a setter would run
        /// before the subclass constructor body.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public InvoiceDetails()
        {
            GiftCardSaleDetails = new HashSet<GiftCardSaleDetails>();
            MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
            InvoiceReminders = new HashSet<InvoiceReminders>();
            InvoiceShippingAddress = new HashSet<InvoiceShippingAddress>();
            RecurringSchedule = new HashSet<RecurringSchedule>();
        }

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
        /// Tax, tip and totals are double? while Discount and PaidAmount are decimal?; C# has no
        /// implicit conversion between double and decimal, so TotalAmount minus Discount needs an
        /// explicit cast.
        /// </summary>
        public decimal? Discount { get; set; }
        public decimal? PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
        /// <summary>
        /// Despite its name this is a bool: it holds only true or false, defaults to false and
        /// carries no sum.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
        public DateTime? RecurringEndDate { get; set; }
        /// <summary>
        /// From here bool? fields have three states; IsRetail == true treats no value as false,
        /// while IsRetail.Value throws when no value is set.
        /// </summary>
        public bool? IsRetail { get; set; }
        public double? ActualTotalAmount { get; set; }
        public bool? AllowCardOnFile { get; set; }
        public bool? IsReminder { get; set; }
        public bool? IsShippingAddress { get; set; }
        public bool? AllowTip { get; set; }
        public string InvoiceMessage { get; set; }
        public string AdditionalRecipients { get; set; }
        public string InvoiceTitle { get; set; }
        public bool IsDraft { get; set; }
        public int? CustomerId { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public DateTime? InvoiceCanceledDate { get; set; }
        public bool IsOptinRewardProgram { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public string COFType { get; set; }
        /// <summary>
        /// COFId is a plain long, so an invoice with no card on file still reads 0 here and cannot
        /// be told apart from id 0.
        /// </summary>
        public long COFId { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime? InvoicePaidDate { get; set; }
        public bool? IsRefundByAmount { get; set; }
        /// <summary>
        /// Parent_UserID is a plain int reading 0 when unset, while UserId is int? and reads no
        /// value when unset.
        /// </summary>
        public int Parent_UserID { get; set; }
        public bool IsSpanishLanguage { get; set; }
        public string CreateInvoiceFrom { get; set; }
        public string UpdateInvoiceFrom { get; set; }
        public string TerminalID { get; set; }
        public string CountryCodeKeyValue { get; set; }
        public string WhatsappNumber { get; set; }
        public bool IsPendingPayment { get; set; }
        public bool IsTableAssigned { get; set; }
        public bool IsTableOrder { get; set; }
        public string TableName { get; set; }
        public string TableId { get; set; }
        public string AssignedTo { get; set; }
        public bool IsSplitByGuest { get; set; }
        public int PaymentId { get; set; }
        public bool? IsEmvTalriVik { get; set; }
        public bool? IsAllied { get; set; }
        public bool? IsSale { get; set; }
        public string Traceid { get; set; }
        public string Controlid { get; set; }
        /// <summary>
        /// FoodTransactionAmount is double? but TotalCartAmount is decimal?, so comparing or adding
        /// them needs an explicit conversion.
        /// </summary>
        public double? FoodTransactionAmount { get; set; }
        public decimal? TotalCartAmount { get; set; }

        /// <summary>
        /// Each collection keeps a public setter, hence this suppression; assigning null to one
        /// brings back the null checks that the constructor avoided.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<GiftCardSaleDetails> GiftCardSaleDetails { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<InvoiceReminders> InvoiceReminders { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<InvoiceShippingAddress> InvoiceShippingAddress { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<RecurringSchedule> RecurringSchedule { get; set; }
    }
}
