/*
 * Property-only data classes that carry mobile app requests and responses: order voids, payments,
 * price type lists, printed item counts, user lookups, recurring schedules and remaining-item
 * requests. None has a constructor or logic, so each property starts at its type's default: null
 * for strings, lists and nullable types, zero for numbers and false for booleans.
 * PriceTypeResponse nests PriceTypeDetails rows under its status fields, and the other classes
 * stand alone. Dates and schedule values stay as text, with no parsing or checks here.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model
{
    #region OrderVoidReq
    /// <summary>
    /// Identifies the order by invoice, receipt, system trace and AchId together; nothing here
    /// requires any of them to be set.
    /// </summary>
    public class OrderVoidRequest
    {
        public string InvoiceNumber { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsRetail { get; set; }
        public string ReceiptNumber { get; set; }
        public string SystemTrace { get; set; }
        public long AchId { get; set; }
        public string DeviceType { get; set; }
        public int ParentUserId { get; set; }
        public int SubUserId { get; set; }
    }
    #endregion

    public class PaymentRequest
    {
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardNumber { get; set; }
        public double Total { get; set; }
        public int ParentUserId { get; set; }

    }
    public class PaymentResponseData
    {
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardNumber { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Stays false unless the code that builds the response sets it.
        /// </summary>
        public bool IsDuplicateTransaction { get; set; }
    }
    public class PriceTypeDetails
    {
        #region Properties
        public Int32 PriceTypeID { get; set; }
        public string PriceType { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays null and is kept apart from an explicit false.
        /// </summary>
        public Nullable<Boolean> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public String CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }

        #endregion
    }

    public class PriceTypeResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Not initialised here, so it is null rather than empty until a list is assigned.
        /// </summary>
        public List<PriceTypeDetails> ResponseData { get; set; }
    }

    public class PrintedItem
    {
        public int ItemId { get; set; }

        /// <summary>
        /// Count for the item named by ItemId; a default instance pairs item 0 with 0.
        /// </summary>
        public int PrintedItemQuamtity { get; set; }
    }

    #region PropUserName

    public class PropUserName
    {
        public string UserName { get; set; }
        public string EmailID { get; set; }
        public int UserID { get; set; }
    }
    #endregion

    #region RecurringSchedules

    public class RecurringSchedules
    {
        /// <summary>
        /// The start, repeat type, end type and end value are free text; nothing here checks their
        /// format or how they combine with RepeatCount.
        /// </summary>
        public string Start { get; set; }
        public int RepeatCount { get; set; }
        public string RepeatType { get; set; }
        public string EndType { get; set; }
        public string EndValue { get; set; }
        public int EachInvoiceDue { get; set; }
        public bool IsAutoPayment { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
    }
    #endregion

    #region RemainItemsRequest

    public class RemainItemsRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string InvoiceNumber { get; set; }
        public string TenderType { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        /// <summary>
        /// Read together with Parent_InvoiceNumber and ParentUserId, which tie the request to a
        /// parent account.
        /// </summary>
        public bool IsSubUser { get; set; }
        public string LoggedInUserName { get; set; }
        public string DevicePIN { get; set; }
        public bool IsRetail { get; set; }
        public int ParentUserId { get; set; }
    }
    #endregion
}
