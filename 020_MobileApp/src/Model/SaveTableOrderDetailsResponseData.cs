/*
 * Holds a saved order as it comes back: invoice and receipt numbers, amounts, customer and
 * merchant details, guests, split items, order discounts and table assignment. It has no logic, so
 * each value is exactly what the code that filled it set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SaveTableOrderDetailsResponseData
    {
        public double? AmountChanges { get; set; }
        public double? AmountTender { get; set; }
        public string CardNumber { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerFirstName { get; set; }
        public string InvoiceNumber { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// IsRefundable and IsRefundedTip are plain bools and read as false when not set.
        /// </summary>
        public bool IsRefundable { get; set; }
        public bool IsRefundedTip { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string M_Language { get; set; }
        public string MerchantId { get; set; }
        public string PaymentMode { get; set; }
        public string MobileNumber { get; set; }
        public string Reason { get; set; }
        public string ReceiptNumber { get; set; }
        public double? TaxAmount { get; set; }
        public double? TaxPercentage { get; set; }
        public double? TipAmount { get; set; }
        public string TenderType { get; set; }
        public double? TotalAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string SendVia { get; set; }
        public string PaymentStatus { get; set; }
        public MerchantInfo MerchantInfo { get; set; }
        public List<OrderDiscount> OrderDiscounts { get; set; }
        /// <summary>
        /// PaidSubtotalAmount is a non-nullable double, unlike the nullable TotalAmount and
        /// SubTotalAmount, so it reads as 0 rather than null when not set.
        /// </summary>
        public double PaidSubtotalAmount { get; set; }
        public List<GuestData> GuestDetails { get; set; }
        public List<SplitItems> SplitItems { get; set; }
        public string TableNumber { get; set; }
        public string IssueDate { get; set; }
        public string OpenOrderID { get; set; }
        public int UserId { get; set; }
        public bool IsDraft { get; set; }
        /// <summary>
        /// TableId is a string here but an int in MoveTableOrderDetailsResponse, so comparing the
        /// two requires a conversion.
        /// </summary>
        public string TableId { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// IsDraft, IsTableAssigned and IsTableOrder default to false, and AssigendTo is a
        /// free-form string.
        /// </summary>
        public bool IsTableAssigned { get; set; }
        public bool IsTableOrder { get; set; }
        public string AssigendTo { get; set; }
    }
}
