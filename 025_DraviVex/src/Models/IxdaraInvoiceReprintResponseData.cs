/*
 * Carries the data needed to reprint one invoice: the invoice fields plus AuthCode, SystemTrace
 * and three separate tax amounts. Most flags here are bool?, so a missing value stays null rather
 * than becoming false. The only logic is in TransactionId, which stores its value through the
 * private _Status property and replaces a null or empty input with "N/A".
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace DraviVex.Models
{
    public class IxdaraInvoiceReprintResponseData
    {
        /// <summary>
        /// This is the backing store for TransactionId. Because it is an auto-property, it holds
        /// null until TransactionId is assigned, and until then the getter returns null, not "N/A".
        /// </summary>
        private string _Status { get; set; }
        public string AuthCode { get; set; }
        public int SystemTrace { get; set; }
        public string InvoiceNumber { get; set; }
        public double? TaxPercentage { get; set; }
        public double? TaxAmount { get; set; }
        public string MerchantId { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMobileNumber { get; set; }
        public string CustomerEmailId { get; set; }
        public string SendVia { get; set; }
        public double? TotalAmount { get; set; }
        public double? SubTotalAmount { get; set; }
        public string PaymentStatus { get; set; }
        public int? UserId { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? DueDate { get; set; }
        public string CompanyName { get; set; }
        public string CountryCode { get; set; }
        public string M_Language { get; set; }
        public string TenderType { get; set; }
        public string PaymentMode { get; set; }
        public double? TipAmount { get; set; }
        public string RecieptNumber { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double? AmountTender { get; set; }
        public double? AmountChanges { get; set; }

        public bool? IsRefundedTip { get; set; }
        public string Parent_InvoiceNumber { get; set; }
        public string Reason { get; set; }
        public string RefundedItemId { get; set; }
        public bool? IsRefundable { get; set; }
        public bool? IsRecurringPayment { get; set; }
        public string CardNumber { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsDeleted { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// StateTax, ReducedStateTax and MunicipalTax are non-nullable doubles, so a tax that was
        /// never assigned reads as 0.
        /// </summary>
        public double StateTax { get; set; }

        public double ReducedStateTax { get; set; }

        public double MunicipalTax { get; set; }
        /// <summary>
        /// For example, assigning null or "" stores "N/A", and assigning "TX1" stores it unchanged.
        /// A whitespace string such as " " is not treated as empty and is kept as is.
        /// </summary>
        public string TransactionId { get { return _Status; } set { if (value == null || value == "") { _Status = "N/A"; } else { _Status = value; } } }
        public bool? IsTransactionFailed { get; set; }
        public bool? IsSubUser { get; set; }

        public decimal? Discount { get; set; }
        public decimal? PaidAmount { get; set; }
        public bool? IsIxdaraInvoice { get; set; }
        public string RFNNumber { get; set; }
    }
}
