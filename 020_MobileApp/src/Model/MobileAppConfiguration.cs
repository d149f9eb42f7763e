/*
 * Plain data shapes for the mobile app's model layer: request and response objects for cash-sale
 * dashboards, product categories and configuration settings. They hold no logic beyond a null
 * guard on one invoice number, so callers fill and read their values directly. Dates are kept as
 * strings throughout, so no parsing or time-zone conversion happens here.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MobileApp.Model
{ 
    public class CashSaleDashboardResponse
    {
        public double Cash_Sale { get; set; }
        public double Credit { get; set; }
        public double Debit { get; set; }
        public double Check { get; set; }
        public double GiftCard { get; set; }
        /// <summary>
        /// Setting null stores an empty string instead, so reads through this property never yield
        /// null as long as the public backing field below is not assigned null directly.
        /// </summary>
        public string InvoiceNumber
        {
            get
            {
                return _InvoiceNumber;
            }
            set
            {
                if (value == null)
                {
                    _InvoiceNumber = string.Empty;
                }
                else _InvoiceNumber = value;
            }
        }
        public int DateDay { get; set; }

        /// <summary>
        /// Starts as an empty string so an InvoiceNumber that was never set reads as empty rather
        /// than null.
        /// </summary>
        public string _InvoiceNumber = string.Empty;
    }
    public class CashSaleRequest
    {

        public int RowCount { get; set; }
        public int PacketCount { get; set; }
        public string InvoiceNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// IssueDate and ConvertedIssueDate are both kept as unparsed strings; nothing in this
        /// class keeps them in step or applies TimeZone.
        /// </summary>
        public string IssueDate { get; set; }
        public string ConvertedIssueDate { get; set; }

        public string TimeZone { get; set; }

        public string CardNumber { get; set; }
        public double Amount { get; set; }

        public int FilterBy { get; set; }
        public string FilterValue { get; set; }

        public string MerchantId { get; set; }

        public bool IsSubUser { get; set; }

        public string LoggedInUserName { get; set; }

        public string UserId { get; set; }

        public bool IsSplitPayment { get; set; }

        public string ReceiptURL { get; set; }

        public string EndDate { get; set; }

        public int ParentUserId { get; set; }
    }

    public class Category
    {
        public int ID { get; set; }

        public string CategoryName { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// The audit and ordering fields are nullable, so an absent value stays null rather than
        /// defaulting to zero.
        /// </summary>
        public int? CreatedBy { get; set; }

        public String CreatedDate { get; set; }

        public int? ModifiedBy { get; set; }

        public String ModifiedDate { get; set; }

        public String ColorCode { get; set; }

        public int? OrderId { get; set; }

        public int? ItemCount { get; set; }
    }

    public class CategoryResponse
    {
        public string Message { get; set; }

        public String StatusCode { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Nothing here initializes the list, so it is null until assigned.
        /// </summary>
        public List<Category> ResponseData { get; set; }

    }

    public class ConfigurationSettingRequest
    {
        public bool IsEnableFeedback { get; set; }
        public bool IsEnableInvoiceNumber { get; set; }
        public bool IsCollectTip { get; set; }
        public bool IsRoundedTip { get; set; }
        public bool IsSyncing { get; set; }
        public string UserName { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsRetail { get; set; }
        public bool IsStockAlertEOD { get; set; }
        public int ParentUserId { get; set; }
    }
}
