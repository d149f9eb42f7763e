/*
 * Carries one invoice record with amounts, customer contact, status and a Reason text, as plain
 * properties. IssueDate and DueDate are strings here, not DateTime, so any date comparison needs
 * parsing first. All numeric and flag members are nullable.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileFailedInvoiceDetails_Result
    {

        public string InvoiceNumber { get; set; }

        public Nullable<double> TotalAmount { get; set; }

        public Nullable<double> SubTotalAmount { get; set; }

        public Nullable<double> TaxPercentage { get; set; }

        public Nullable<double> TaxAmount { get; set; }

        public string MerchantId { get; set; }

        public string CustomerEmailId { get; set; }

        public string CustomerMobileNumber { get; set; }

        public string Name { get; set; }

        public string PaymentStatus { get; set; }

        public string IssueDate { get; set; }

        public string DueDate { get; set; }

        public string TenderType { get; set; }

        public string Reason { get; set; }

        public Nullable<int> UserId { get; set; }

        public Nullable<bool> IsSubUser { get; set; }

    }
}
