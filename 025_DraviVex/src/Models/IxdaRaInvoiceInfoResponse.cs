/*
 * Holds an invoice as returned to a caller: header amounts and status, dates as text, refund and
 * location fields, customer and company details, nested discount, customer, item and merchant
 * objects, and payment-method flags. The main amounts are plain doubles that read 0 when unset.
 * TipAmount, AmountChanges and AmountTender are nullable.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaInvoiceInfoResponse
    {
        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public string MerchantId { get; set; }
        public double SubTotalAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TaxPercentage { get; set; }
        public double TotalAmount { get; set; }
        public Nullable<double> TipAmount { get; set; }
        /// <summary>
        /// Dates are strings here, unlike the DateTime members of InvoiceDetails, so a formatting
        /// step is needed between the two.
        /// </summary>
        public string IssueDate { get; set; }
        public string DueDate { get; set; }
        public string PaymentStatus { get; set; }
        public string Language { get; set; }
        public string TenderType { get; set; }
        public string SendVia { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string ReceiptNumber { get; set; }
        public string RefundedItemId { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public bool IsRecurringPayment { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<double> AmountChanges { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public string CardNumber { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string MobileNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// Nullable here, though InvoiceDetails.IsSubUser is a plain bool.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
        public string ImagePath { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// A plain double here, while InvoiceDetails.Discount is a nullable decimal, so copying
        /// needs both a cast and a null rule.
        /// </summary>
        public double Discount { get; set; }
        /// <summary>
        /// Typed as InvoiceOrderDiscount, and null unless set.
        /// </summary>
        public InvoiceOrderDiscount InvoiceCashDiscountResponse { get; set; }
        public ixdaRaCustomerInformation CustomerInfo { get; set; }
        public List<IxdaRaItem> Items { get; set; }
        public IxdaraMerchantInfo MerchantInfo { get; set; }
        /// <summary>
        /// Seven independent bools that nothing in this class ties together, so more than one can
        /// be true at once.
        /// </summary>
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
    }
}
