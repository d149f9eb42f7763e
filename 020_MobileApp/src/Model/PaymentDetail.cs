/*
 * Carries the record of one payment against an order: tender and payment mode, amounts, card and
 * account details, receipt references, refund data and split-payment breakdowns. It is a plain
 * property bag with no logic, so every value is whatever the caller assigns. Money fields mix
 * decimal? and double types, so combining them needs an explicit conversion.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class PaymentDetail
    {
        public long ID { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// PaidAmount, RefundAmount and OrderDiscount are decimal?, while AmountTender,
        /// AmountChanges and TipAmount are double. Adding PaidAmount to TipAmount, for example,
        /// needs a cast and a null check.
        /// </summary>
        public decimal? PaidAmount { get; set; }
        /// <summary>
        /// Dates and times here are kept as strings, so any ordering or arithmetic needs parsing
        /// first.
        /// </summary>
        public string CreatedDate { get; set; }
        public string PrintReceiptTime { get; set; }
        public string AutoCloseDateTime { get; set; }
        public Nullable<int> CreatedOn { get; set; }
        /// <summary>
        /// AmountTender and AmountChanges are non-nullable and default to 0, so a missing value
        /// cannot be told apart from zero.
        /// </summary>
        public double AmountChanges { get; set; }
        public double AmountTender { get; set; }
        public string AccNum { get; set; }
        public string RoutingNumber { get; set; }
        public string CardNumber { get; set; }
        public string MaskedCardNumber { get; set; }
        public string AID { get; set; }
        public string AuthCode { get; set; }
        public int IVULotoID { get; set; }
        public string Controlnumber { get; set; }
        public int SystemTrace { get; set; }
        public decimal? RefundAmount { get; set; }
        public string RefundPaymentMode { get; set; }
        public string ActualCardType { get; set; }
        public string CardIssuer { get; set; }
        public string ReceiptNumber { get; set; }
        public string ReceiptURL { get; set; }
        public string ReceiptShortedUrl { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public string ACH_Status { get; set; }
        public string AchStatus { get; set; }
        public string Reasonmsg { get; set; }
        public string StatusCode { get; set; }
        public double TipAmount { get; set; }
        public decimal? OrderDiscount { get; set; }
        public double? TaxAmount { get; set; }
        public string ItemIds { get; set; }
        public string OrderType { get; set; }
        public string SplitItemIds { get; set; }
        public string TypeOfRecord { get; set; }
        /// <summary>
        /// The split lists start null and stay null until assigned, so iterate them only after a
        /// null check.
        /// </summary>
        public List<SplitItems> SplitItems { get; set; }
        /// <summary>
        /// These three nullable doubles are independent of TaxAmount and OrderDiscount, and nothing
        /// here keeps them in step.
        /// </summary>
        public double? PaidODAmount { get; set; }
        public double? PaidTaxAmount { get; set; }
        public double? PaidSubtotalAmount { get; set; }
        public List<SplitOrderDiscount> SplitOrderDiscounts { get; set; }

        public string ItemReference { get; set; }
        public string ReferenceNumber { get; set; }
        public string AccountType { get; set; }
        public string TransactionNumber { get; set; }
        public long AchId { get; set; }
        public string leftDisputedDays { get; set; }
        /// <summary>
        /// The nullable flags here can be true, false or unset, so treat null as its own state
        /// rather than as false.
        /// </summary>
        public Nullable<bool> IsRefundedByAmount { get; set; }
        public string ReceiptShortUrl { get; set; }
        public Nullable<bool> IsTipAdjusted { get; set; }
        public bool IsSubUser { get; set; }
        public int Parent_UserID { get; set; }
        public bool IsCaptured { get; set; }
        public string EmployeeName { get; set; }
        public int PinFlag { get; set; }
        public Nullable<bool> IsPinlessDebit { get; set; }
        public Nullable<bool> IsSignatureDebit { get; set; }
        public string AcquirerRefData { get; set; }
        public string Type { get; set; }
        public string ControlNoSymbol { get; set; }
        public string IuvlotoNumber { get; set; }
        public string CashierName { get; set; }
        public string ATHReferenceNo { get; set; }
        public string ATHTransactionId { get; set; }
        public string RefundBy { get; set; }
    }
}
