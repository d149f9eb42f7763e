/*
 * Defines the payload that carries an invoice's details and payment data, and the envelope
 * returned for it. InvoiceDetailsRequest is a flat set of auto-properties with no logic. Its
 * nested objects and lists stay null until a caller assigns them, while its value-type fields
 * start at their defaults. InvoiceResponse wraps an InvoiceInfoResponse and a
 * TransactionResponseModel together with three status strings whose setters turn null into an
 * empty string, so those three never read as null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using Newtonsoft.Json;

namespace MobileApp.Model
{
    /// <summary>
    /// Has no constructor and no validation: every property keeps what the caller or deserializer
    /// puts in, and nothing here checks that totals, taxes, tips and discounts agree with one
    /// another.
    /// </summary>
    public class InvoiceDetailsRequest
    {
        public int PaymentTypeId { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Items, SplitItems, PayingAmountTax and the other lists in this class have no
        /// initializer, so code reading them must allow for null as well as an empty list.
        /// </summary>
        public List<Items> Items { get; set; }

        public List<SplitItems> SplitItems { get; set; }

        public List<PayingAmountTax> PayingAmountTax { get; set; }
        public CardDetails CardDetail { get; set; }

        public GiftCardDetails GiftCardDetail { get; set; }
        public MRDCDetailRequest MRDCRequest { get; set; }
        /// <summary>
        /// Nullable amounts such as TaxPercentage and TaxAmount let null mean "not supplied", apart
        /// from zero. StateTax, MunicipalTax and ReduceStateTax below are not nullable and start at
        /// 0.
        /// </summary>
        public double? TaxPercentage { get; set; }

        public double? TaxAmount { get; set; }


        /// <summary>
        /// Held as a nullable decimal while most other money fields here are double, so combining
        /// it with them needs an explicit conversion.
        /// </summary>
        public decimal? PayingTaxPerTranscation { get; set; }

        public double StateTax { get; set; } = 0;

        public double MunicipalTax { get; set; } = 0;

        public double ReduceStateTax { get; set; } = 0;
        public string MerchantId { get; set; }

        public long AchId { get; set; }

        public CustomerInformation CustomerInfo { get; set; }

        public string SendVia { get; set; }

        public double? TotalAmount { get; set; }

        public double? ActualTotalAmount { get; set; }

        public double? SubTotalAmount { get; set; }

        public double? TipAmount { get; set; }

        public string InvoiceNumber { get; set; }

        public string PaymentStatus { get; set; }

        public int UserId { get; set; }

        public string CountryCode { get; set; }

        public string CompanyName { get; set; }

        public string DueDate { get; set; }

        public bool IsReviewGenerationEnable { get; set; }

        public string Language { get; set; }

        public bool IsSubUser { get; set; }

        public string PaymentMode { get; set; }

        //changes for cash tender
        public string TenderType { get; set; }

        // Changes the Latitude and Logitude
        public string Latitude { get; set; }

        public string Longitude { get; set; }


        // Changes the Amount Tender and Amount Change
        public double AmountTender { get; set; }

        public double AmountChanges { get; set; }


        // Parent Invoice Number
        public string Parent_InvoiceNumber { get; set; }

        public bool IsRefundedTip { get; set; }

        public string Reason { get; set; }

        public string RefundedItemId { get; set; }

        public string LoggedInUserName { get; set; }


        public string ReceiptNumber { get; set; }

        public string PaymentMethod { get; set; }

        public string RecurringEndDate { get; set; }

        public bool IsRecurringPayment { get; set; }

        public string Picture { get; set; }

        //Add New For Payment Method Restriction

        public string[] AllowedPaymentMethod { get; set; }
        public double Discount { get; set; }
        public List<OrderDiscount> OrderDiscounts { get; set; }

        public List<OrderDiscount> OfferDiscounts { get; set; }

        public List<SplitOrderDiscount> SplitOrderDiscounts { get; set; }

        public List<PaymentDetail> PaymentDetails { get; set; }

        public double PaidAmount { get; set; }

        public bool IsSplitPayment { get; set; }

        public bool IsIVULotoIDGenerate { get; set; }


        public string SystemTrace { get; set; }

        public string ReferenceNumber { get; set; }


        public string OrderType { get; set; }

        public bool? AllowCardOnFile { get; set; }

        public List<Reminders> Reminders { get; set; }

        public bool IsReminder { get; set; }

        public string IsShippingAddress { get; set; }

        public bool AllowTip { get; set; }

        public bool SaveCustomerCard { get; set; }

        public string Message_Invoice { get; set; }

        public bool IsRetail { get; set; }

        public bool IsTipAdjusted { get; set; }

        public double PaidSubtotalAmount { get; set; }

        public double PaidODAmount { get; set; }

        public double PaidTaxAmount { get; set; }

        /// <summary>
        /// Nullable&lt;double&gt; is the same type as the double? used by the other amounts in this
        /// class.
        /// </summary>
        public Nullable<double> PaidItemAmount { get; set; }

        public string OpenOrderID { get; set; }

        public string TableNumber { get; set; }

        public string AppName { get; set; }
        public string DeviceType { get; set; }
        public string TimeZone { get; set; }

        public int ParentUserId { get; set; }
        public int SubUserId { get; set; }

        public string CountryCodeKeyValue { get; set; }

        public string CreateInvoiceFrom { get; set; }

        public string UpdateInvoiceFrom { get; set; }
        public bool IsIxdaraInvoice { get; set; }

        public bool IsQuickEntryOrder { get; set; }

        public TableItemsPayment TableItemsPayment { get; set; }

        public string ServerId { get; set; }
        public string ATHReferenceNo { get; set; }
        public string ATHTransactionId { get; set; }

        public bool IsTableOrder { get; set; }
        public bool IsSplitByGuest { get; set; }

        public bool IsSplitByItem { get; set; }
        public int TableId { get; set; }

        public bool IsPayForItem { get; set; }

        public List<GuestData> GuestDetails { get; set; }

        /// <summary>
        /// A second decimal amount; unlike PayingTaxPerTranscation it is not nullable and starts at
        /// 0.
        /// </summary>
        public decimal TotalCartAmount { get; set; } 




    }

    /// <summary>
    /// Status, StatusCode and Message start as empty strings and stay non-null. ResponseData and
    /// TransactionResponseModel have no initializer and stay null until set.
    /// </summary>
    public class InvoiceResponse
    {
        private string _Status = string.Empty;

        /// <summary>
        /// Assigning null, for example from a JSON null, stores String.Empty instead, so callers
        /// can compare or test these values without a null check; StatusCode and Message follow the
        /// same rule.
        /// </summary>
        public string Status { get { return _Status; } set { if (value == null) _Status = String.Empty; else _Status = value; } }
        private string _StatusCode = string.Empty;
        public string StatusCode { get { return _StatusCode; } set { if (value == null) _StatusCode = String.Empty; else _StatusCode = value; } }
        private string _Message = string.Empty;
        public string Message { get { return _Message; } set { if (value == null) _Message = String.Empty; else _Message = value; } }
        public InvoiceInfoResponse ResponseData { get; set; }

        public TransactionResponseModel TransactionResponseModel { get; set; }
    }
}
