/*
 * Holds an invoice's remaining and refunded state: its items, payment details, order discounts,
 * gift card sale details, and the amounts still open after earlier payments or refunds. The class
 * is only a data holder and enforces no link between its amounts; any rule such as the total
 * equalling subtotal plus tax is left to whatever code fills it.
 */
using System;
using System.Collections.Generic;
using MobileApp.DAL;

namespace MobileApp.Model
{
    public class RemainItemsResponseData
    {
        public double? TaxPercentage { get; set; }
        public decimal? Discount { get; set; }
        public string Reason { get; set; }
        public int Id { get; set; }
        public GiftCardSaleDetailsResponse GiftCardSaleDetails { get; set; }
        public List<OrderDiscount> OrderDiscounts { get; set; }
        /// <summary>
        /// The Remaining amounts are nullable decimals, while TotalAmount, TaxAmount,
        /// SubTotalAmount and TotalRefundAmount are nullable doubles, so comparing them requires a
        /// conversion.
        /// </summary>
        public decimal? RemainingDiscount { get; set; }
        public decimal? RemainingTaxAmount { get; set; }
        public decimal? RemainingItemODAmount { get; set; }
        public double? TotalRefundAmount { get; set; }
        public double? TaxAmount { get; set; }
        public string PaymentMode { get; set; }
        public List<PaymentDetail> PaymentDetails { get; set; }
        public double? TotalAmount { get; set; }
        public List<Items> Items { get; set; }
        public string InvoiceNumber { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string ReceiptNumber { get; set; }
        /// <summary>
        /// IsRefundedTip is a plain bool that defaults to false, while IsRefundByAmount is nullable
        /// and can also be left unknown.
        /// </summary>
        public bool IsRefundedTip { get; set; }
        public bool? IsRefundByAmount { get; set; }
        /// <summary>
        /// IssueDate, IssueTime and DueDate are separate strings, and no date type combines them.
        /// </summary>
        public string IssueDate { get; set; }
        public double? SubTotalAmount { get; set; }
        public string TenderType { get; set; }
        public double? AmountTender { get; set; }
        public double? AmountChanges { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string PaymentStatus { get; set; }
        public string DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public double? TipAmount { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string RefundedItemId { get; set; }
        public string IssueTime { get; set; }
        public string RefundType { get; set; }
        public string ItemInventoryInformation { get; set; }
        public string ItemSplitDetails { get; set; }
        /// <summary>
        /// ProcessingFee and PiadQuantity cannot be null and read as 0 when they are not set.
        /// </summary>
        public decimal ProcessingFee { get; set; }
        public int PiadQuantity { get; set; }
        /// <summary>
        /// OrderDiscount is a single nullable decimal that sits beside the OrderDiscounts list, and
        /// the two properties are independent of each other.
        /// </summary>
        public decimal? OrderDiscount { get; set; }
    }
}
