/*
 * Holds the same invoice members as usp_GetMobileInvoiceDetails_Result plus WhatsappNumber and
 * WhatsappCountryCode, as a separate class with no shared base, so converting between the two
 * needs a member-by-member copy. Every value-type member is nullable and three of the dates are
 * strings.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileInvoiceDetails_Result1
    {

        public string InvoiceNumber { get; set; }

        public Nullable<double> TotalAmount { get; set; }

        public Nullable<double> SubTotalAmount { get; set; }

        public Nullable<double> TaxPercentage { get; set; }

        public Nullable<double> TaxAmount { get; set; }

        public Nullable<double> PaidAmount { get; set; }

        public string MerchantId { get; set; }

        public string Parent_InvoiceNumber { get; set; }

        public string CustomerEmailId { get; set; }

        public string CustomerMobileNumber { get; set; }

        public string Name { get; set; }

        public string PaymentStatus { get; set; }

        public string IssueDate { get; set; }

        public Nullable<System.DateTime> CreatedDate { get; set; }

        public string InvoiceCanceledDate { get; set; }

        /// <summary>
        /// Both WhatsApp members are plain strings, with the number and its country code held apart
        /// in two properties.
        /// </summary>
        public string WhatsappNumber { get; set; }

        public string WhatsappCountryCode { get; set; }

        public string DueDate { get; set; }

        public string TenderType { get; set; }

        public Nullable<int> UserId { get; set; }

        public Nullable<int> InvoiceId { get; set; }

        public Nullable<bool> IsSubUser { get; set; }

        public Nullable<bool> IsInvoiceParentRecurring { get; set; }

        public Nullable<bool> IsRecurringPayment { get; set; }

        public Nullable<bool> IsActive { get; set; }

        public Nullable<bool> IsDraft { get; set; }
    }

}
