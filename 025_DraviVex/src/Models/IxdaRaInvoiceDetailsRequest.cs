/*
 * Carries an incoming invoice: items, customer information, amounts, payment, refund and location
 * fields, merchant and terminal ids, and discount settings. DueDate arrives as text. Items and
 * CustomerInfo are null unless the sender supplies them.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaInvoiceDetailsRequest
    {
        /// <summary>
        /// Null when absent, so code that iterates it must check for null first.
        /// </summary>
        public List<IxdaRaItem> Items { get; set; }
        /// <summary>
        /// AmountChanges and AmountTender are plain doubles and read 0 when absent, while the
        /// totals below are nullable.
        /// </summary>
        public double AmountChanges { get; set; }
        public double AmountTender { get; set; }
        public string CompanyName { get; set; }
        public ixdaRaCustomerInformation CustomerInfo { get; set; }
        public string DueDate { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxPercentage { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string SendVia { get; set; }
        public string CountryCode { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsRecurringPayment { get; set; }
        public bool IsRefundedTip { get; set; }
        public bool IsSubUser { get; set; }
        public string LoggedInUserName { get; set; }
        public string Language { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public string MerchantId { get; set; }
        public string Reason { get; set; }
        public string ReceiptNumber { get; set; }
        public string TerminalId { get; set; }
        public string RefundedItemId { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// An array of strings; this class fixes no allowed values.
        /// </summary>
        public string[] AllowedPaymentMethod { get; set; }
        /// <summary>
        /// A nullable double here, while InvoiceDetails.Discount is a nullable decimal, so storing
        /// it needs conversion; DiscountAmount is already decimal.
        /// </summary>
        public Nullable<double> Discount { get; set; }
        public Nullable<decimal> DiscountAmount { get; set; }
        /// <summary>
        /// Plain bool, so an unset flag reads false; MobileOrderDiscount.dollarOrPercent has the
        /// same type.
        /// </summary>
        public bool DiscountPricedollarOrPercent { get; set; }
        /// <summary>
        /// IsEmvTalriVik and IsSale are nullable and IsAllied is not, though InvoiceDetails holds
        /// all three as nullable.
        /// </summary>
        public Nullable<bool> IsEmvTalriVik { get; set; }
        public bool IsAllied { get; set; }
        public Nullable<bool> IsSale { get; set; }
        public string Type { get; set; }
        public int UserID { get; set; }
        public string RFNNumber { get; set; }
        public bool IsIxdaraInvoice { get; set; }
    }
}
