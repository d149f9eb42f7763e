/*
 * Carries everything a cash receipt shows. It holds invoice and receipt ids, customer and merchant
 * details, totals, tax, tip, discounts, split and table order data, line items, payment and
 * transaction details, gift card data and refund fields. Amounts mostly use double, but a few use
 * decimal or nullable double, so sums across fields need conversion. List members stay null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using MobileApp.DAL;

namespace MobileApp.Model
{
    public class CashReceiptResponseData
    {
        /// <summary>
        /// The table data type comes from the MobileApp.DAL namespace imported above.
        /// </summary>
        public TableHistoryDetailResponse TableData { get; set; }
        /// <summary>
        /// TotalAmount and ActualTotalAmount are separate doubles.
        /// </summary>
        public double TotalAmount { get; set; }
        public double ActualTotalAmount { get; set; }
        /// <summary>
        /// IssueDate and DueDate are strings, not DateTime, so their format is set by whoever fills
        /// them.
        /// </summary>
        public string IssueDate { get; set; }
        public string InvoiceNumber { get; set; }
        public double SubTotalAmount { get; set; }
        public double TaxAmount { get; set; }
        public double TaxPercentage { get; set; }
        public string PaymentStatus { get; set; }
        public string MerchantId { get; set; }
        public int Id { get; set; }
        public int UserId { get; set; }
        public string CompanyName { get; set; }
        public string CustomerEmailId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string ReceiptNumber { get; set; }
        public string SendVia { get; set; }
        public string PaymentMode { get; set; }
        public string M_Language { get; set; }
        public string CountryCode { get; set; }
        public double TipAmount { get; set; }
        public string TenderType { get; set; }
        public string DueDate { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// AmountTender and AmountChanges are doubles stored beside the totals.
        /// </summary>
        public double AmountChanges { get; set; }
        public double AmountTender { get; set; }
        public string Reason { get; set; }
        public bool IsRefundable { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        public bool IsRefundedTip { get; set; }
        public bool IsSubUser { get; set; }
        public double Discount { get; set; }
        public double PaidAmount { get; set; }
        /// <summary>
        /// TotalAmountPaid is a bool flag, while PaidAmount holds the paid amount.
        /// </summary>
        public bool TotalAmountPaid { get; set; }
        public string ImagePath { get; set; }
        public bool IsSpanishLanguage { get; set; }
        public bool IsSplitPayment { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// RemainingTaxAmount is nullable, so a null remaining tax differs from a zero one.
        /// RemainingDiscount is a plain double.
        /// </summary>
        public double? RemainingTaxAmount { get; set; }
        public double RemainingDiscount { get; set; }
        public double PaidODAmount { get; set; }
        /// <summary>
        /// IsTableAssigned and IsTableOrder are flags. TableName, TableId and TableNumber are all
        /// strings.
        /// </summary>
        public bool IsTableAssigned { get; set; }
        public bool IsTableOrder { get; set; }
        public string TableName { get; set; }
        public string TableId { get; set; }
        /// <summary>
        /// AssigendTo is used as spelled.
        /// </summary>
        public string AssigendTo { get; set; }
        public double PaidTaxAmount { get; set; }
        public double PaidSubtotalAmount { get; set; }
        /// <summary>
        /// TotalCartAmount is a decimal, unlike the double totals above.
        /// </summary>
        public decimal TotalCartAmount { get; set; }
        public string OpenOrderID { get; set; }
        public int GuestItemsCount { get; set; }
        public int PaymentType { get; set; }
        public string ReceiptURL { get; set; }
        public string MobileNumber { get; set; }
        /// <summary>
        /// PaymentDetails, Items, OrderDiscounts and the other lists default to null, so readers
        /// must check before iterating.
        /// </summary>
        public List<PaymentDetail> PaymentDetails { get; set; }
        public string ServerId { get; set; }
        public string FirstDataResponse { get; set; }
        public TransactionInfoStatus TransactionInfo { get; set; }
        public List<Items> Items { get; set; }
        public MerchantInfo MerchantInfo { get; set; }
        public bool? AllowCardOnFile { get; set; }
        public bool IsShippingAddress { get; set; }
        public double RemainingAmount { get; set; }
        public string MerchantLogoImagePath { get; set; }
        /// <summary>
        /// OrderDiscounts and OfferDiscounts share the OrderDiscount type but are separate lists.
        /// SplitOrderDiscounts uses its own type.
        /// </summary>
        public List<OrderDiscount> OrderDiscounts { get; set; }
        public List<SplitItems> SplitItems { get; set; }
        /// <summary>
        /// OrderItemIds and SplitItemIds are single strings kept alongside the Items and SplitItems
        /// lists.
        /// </summary>
        public string OrderItemIds { get; set; }
        public string SplitItemIds { get; set; }
        public string TableNumber { get; set; }
        public bool IsDraft { get; set; }
        public string InvoiceCreatedBy { get; set; }
        /// <summary>
        /// PaidItemAmount is nullable, while RemainingSplitItemAmount always has a value.
        /// </summary>
        public double? PaidItemAmount { get; set; }
        public double RemainingSplitItemAmount { get; set; }
        public TransactionResponseModel TransactionResponseModel { get; set; }
        public List<GuestData> GuestDetails { get; set; }
        public double SurCharge { get; set; }
        public GiftCardSaleDetailsResponse GiftCardSaleDetails { get; set; }
        public List<OrderDiscount> OfferDiscounts { get; set; }
        public List<SplitOrderDiscount> SplitOrderDiscounts { get; set; }
        /// <summary>
        /// Remaining_Amount is a decimal and a distinct member from the double RemainingAmount,
        /// despite the near-identical name.
        /// </summary>
        public decimal Remaining_Amount { get; set; }
        public string Message_Invoice { get; set; }
        /// <summary>
        /// IsRefundByAmount and RefundAmount are nullable, so a receipt with no refund can leave
        /// them unset. RefundType is a string.
        /// </summary>
        public bool? IsRefundByAmount { get; set; }
        public string RefundType { get; set; }
        public decimal? RefundAmount { get; set; }
    }
}
