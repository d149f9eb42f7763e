/*
 * Holds one invoice as a flat set of settable properties. These cover customer and contact data,
 * amounts and tax, payment state, refund, recurring, split and table-order options, and
 * timestamps, plus five child collections. No property is computed from another, so totals, paid
 * state and dates stay as set until a caller changes them. Amounts mix double and decimal types.
 * The boolean flags are split between non-nullable ones that default to false and nullable ones
 * that can also be null.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class InvoiceDetail
    {
        /// <summary>
        /// All five collections start as empty HashSets so items can be added at once; the public
        /// setters can still replace any of them with null.
        /// </summary>
        public InvoiceDetail()
        {
            this.GiftCardSaleDetails = new HashSet<GiftCardSaleDetail>();
            this.MobilePaymentDetails = new HashSet<MobilePaymentDetail>();
            this.InvoiceReminders = new HashSet<InvoiceReminder>();
            this.InvoiceShippingAddresses = new HashSet<InvoiceShippingAddress>();
            this.RecurringSchedules = new HashSet<RecurringSchedule>();
        }

        public int Id { get; set; }
        /// <summary>
        /// TaxPercentage and TaxAmount are stored separately; changing the percentage does not
        /// recompute the amount.
        /// </summary>
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        /// <summary>
        /// TotalAmount and SubTotalAmount are doubles, and nothing here derives one from the other
        /// using tax, tip or Discount. Doubles hold binary fractions, so for example 0.1 + 0.2
        /// gives 0.30000000000000004 rather than exactly 0.3.
        /// </summary>
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        /// <summary>
        /// IsRefundedTip, IsRefundable and IsRecurringPayment are non-nullable and read false on a
        /// new instance.
        /// </summary>
        public bool IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public string ImagePath { get; set; }
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        /// <summary>
        /// Discount and PaidAmount are decimals while the other amounts are doubles; C# has no
        /// implicit conversion between the two, so an expression such as TotalAmount - PaidAmount
        /// needs an explicit cast on one side.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
        /// <summary>
        /// TotalAmountPaid is a bool, not an amount, and is not linked to PaidAmount or
        /// InvoicePaidDate.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
        public Nullable<System.DateTime> RecurringEndDate { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public Nullable<double> ActualTotalAmount { get; set; }
        public Nullable<bool> AllowCardOnFile { get; set; }
        public Nullable<bool> IsReminder { get; set; }
        public Nullable<bool> IsShippingAddress { get; set; }
        public Nullable<bool> AllowTip { get; set; }
        public string InvoiceMessage { get; set; }
        public string AdditionalRecipients { get; set; }
        public string InvoiceTitle { get; set; }
        public bool IsDraft { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public bool IsInvoiceCanceled { get; set; }
        public Nullable<System.DateTime> InvoiceCanceledDate { get; set; }
        public bool IsOptinRewardProgram { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public string COFType { get; set; }
        /// <summary>
        /// COFId is a non-nullable long, so an unset value reads 0 and cannot be told apart from a
        /// stored 0.
        /// </summary>
        public long COFId { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> InvoicePaidDate { get; set; }
        public Nullable<bool> IsRefundByAmount { get; set; }
        /// <summary>
        /// Parent_UserID is a non-nullable int that defaults to 0, unlike the nullable UserId and
        /// CustomerId.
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
        /// <summary>
        /// PaymentId is also a non-nullable int, reading 0 until set.
        /// </summary>
        public int PaymentId { get; set; }
        /// <summary>
        /// From here the flags are nullable bools, so null stays distinct from false.
        /// </summary>
        public Nullable<bool> IsEmvTalriVik { get; set; }
        public Nullable<bool> IsAllied { get; set; }
        public Nullable<bool> IsSale { get; set; }
        public string Traceid { get; set; }
        public string Controlid { get; set; }
        public Nullable<double> FoodTransactionAmount { get; set; }

        /// <summary>
        /// The navigation collections are virtual, so a derived class can override them; they start
        /// empty from the constructor.
        /// </summary>
        public virtual ICollection<GiftCardSaleDetail> GiftCardSaleDetails { get; set; }
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetails { get; set; }
        public virtual ICollection<InvoiceReminder> InvoiceReminders { get; set; }
        public virtual ICollection<InvoiceShippingAddress> InvoiceShippingAddresses { get; set; }
        public virtual ICollection<RecurringSchedule> RecurringSchedules { get; set; }
    }
}
