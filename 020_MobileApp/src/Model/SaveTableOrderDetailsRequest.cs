/*
 * Carries a table order to be saved: invoice totals, the table as a Totabledetails, guests, split
 * items and split order discounts, logs, and customer and card data. It holds no logic; the caller
 * sets the totals and nothing here checks that they add up. Most of its invoice fields repeat
 * those of MoveTableOrderDetailsRequest, which has FromTableDetail and Id instead of the split and
 * log lists.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SaveTableOrderDetailsRequest
    {
        public string InvoiceNumber { get; set; }
        public string DeviceType { get; set; }
        public string LoggedInUserName { get; set; }
        public double? ActualTotalAmount { get; set; }
        public double? TotalAmount { get; set; }
        public double? TaxAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string Picture { get; set; }
        public List<OrderDiscount> OrderDiscounts { get; set; }
        public List<GuestData> GuestDetails { get; set; }
        public Totabledetails TableDetails { get; set; }
        public List<SplitItems> SplitItems { get; set; }
        /// <summary>
        /// PaidODAmount and PaidTaxAmount are non-nullable doubles and read as 0 when not set,
        /// while the order totals above are nullable and read as null.
        /// </summary>
        public double PaidODAmount { get; set; }
        public double PaidTaxAmount { get; set; }
        public int ParentUserId { get; set; }
        /// <summary>
        /// OpenOrderID and TableNumber are strings, unlike the int ids ParentUserId and UserId.
        /// </summary>
        public string OpenOrderID { get; set; }
        public List<SplitOrderDiscount> SplitOrderDiscounts { get; set; }
        public string TableNumber { get; set; }
        public List<LogsData> LogsDetails { get; set; }
        public string ReceiptNumber { get; set; }
        public string MerchantId { get; set; }
        public double? TaxPercentage { get; set; }
        public string SendVia { get; set; }
        public CustomerInformation CustomerInfo { get; set; }
        public int UserId { get; set; }
        public string TenderType { get; set; }
        public string DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string Language { get; set; }
        public double? TipAmount { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double? AmountTender { get; set; }
        public double? AmountChanges { get; set; }
        public bool IsRecurringPayment { get; set; }
        /// <summary>
        /// Discount and PaidAmount are decimals while the other amounts are doubles, so any sum
        /// across them needs a conversion.
        /// </summary>
        public decimal? Discount { get; set; }
        public decimal PaidAmount { get; set; }
        public bool IsIxdaraInvoice { get; set; }
        public bool? AllowCardOnFile { get; set; }
        public bool IsRetail { get; set; }
        public bool IsSplitPayment { get; set; }
        public string CountryCodeKeyValue { get; set; }
        public string CreateInvoiceFrom { get; set; }
        public string UpdateInvoiceFrom { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentMethod { get; set; }
        public string RecurringEndDate { get; set; }
        public CardDetails CardDetail { get; set; }
    }
}
