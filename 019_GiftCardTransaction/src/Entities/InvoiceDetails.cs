/*
 * Holds one invoice: customer contact data, amounts and taxes, status and refund flags, recurring,
 * table and split-payment settings, and links to its gift card sales and mobile payments. It is a
 * plain property bag whose constructor only starts both collections empty; other code sets and
 * reads the properties directly. Each MobilePaymentDetail can refer back to its invoice through
 * its nullable InvoiceDetailsId and its InvoiceDetails member.
 */
namespace GiftCardTransaction.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class InvoiceDetails
    {
        public InvoiceDetails()
        {
            // Both collections start empty so they can be enumerated or added to straight after
            // construction; nothing else keeps them non-null once a caller assigns them.
            this.GiftCardSaleDetails = new HashSet<GiftCardSaleDetails>();
            this.MobilePaymentDetail = new HashSet<MobilePaymentDetail>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// Most amounts are Nullable&lt;double&gt;, while Discount, PaidAmount and TotalCartAmount
        /// are Nullable&lt;decimal&gt;. Mixing the two in arithmetic needs an explicit cast in C#.
        /// </summary>
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        /// <summary>
        /// InvoiceNumber is a string kept apart from the integer Id, and Parent_InvoiceNumber below
        /// also holds an invoice number as a string.
        /// </summary>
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
        /// Non-nullable bools such as IsRefundedTip, IsRefundable, IsRecurringPayment and IsDeleted
        /// start false, so a new invoice reads as not refunded, not recurring and not deleted until
        /// they are set.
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
        /// <summary>
        /// TransactionId is a string here, whereas MobilePaymentDetail holds its links as int and
        /// long ids.
        /// </summary>
        public string TransactionId { get; set; }
        public bool IsTransactionFailed { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
        /// <summary>
        /// TotalAmountPaid is a bool flag, not an amount, even though its name matches TotalAmount.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public bool IsSplitPayment { get; set; }
        public Nullable<System.DateTime> RecurringEndDate { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; flags have three states. IsRetail == true is false when the value
        /// is null, and reading IsRetail.Value when it is null throws InvalidOperationException.
        /// </summary>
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
        /// COFId is a non-nullable long, so an invoice without one holds 0 rather than null.
        /// </summary>
        public long COFId { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<System.DateTime> InvoicePaidDate { get; set; }
        public Nullable<bool> IsRefundByAmount { get; set; }
        /// <summary>
        /// Parent_UserID is a non-nullable int that starts at 0, while UserId and CustomerId are
        /// nullable and start null.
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
        /// PaymentId is a non-nullable int that reads 0 until it is assigned.
        /// </summary>
        public int PaymentId { get; set; }
        public Nullable<bool> IsEmvTalriVik { get; set; }
        public Nullable<bool> IsAllied { get; set; }
        public Nullable<bool> IsSale { get; set; }
        public string Traceid { get; set; }
        public string Controlid { get; set; }
        public Nullable<double> FoodTransactionAmount { get; set; }
        public Nullable<decimal> TotalCartAmount { get; set; }
    
        /// <summary>
        /// These are virtual navigation collections; replacing one through its setter discards the
        /// HashSet the constructor created.
        /// </summary>
        public virtual ICollection<GiftCardSaleDetails> GiftCardSaleDetails { get; set; }
        public virtual ICollection<MobilePaymentDetail> MobilePaymentDetail { get; set; }
    }
}
