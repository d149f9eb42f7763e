/*
 * Holds one transaction record with invoice links, amounts, tender and change figures, customer
 * contact, location and refund details as plain properties. Every amount is double?, and Latitude
 * and Longitude are strings, so numeric use of the location needs parsing first.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileRelatedTransaction_Result
    {
        
        public string InvoiceNumber { get; set; }

        public string Parent_InvoiceNumber { get; set; }

        

        public int Id { get; set; }

        public string RecieptNumber { get; set; }

        /// <summary>
        /// Non-nullable, so it reads false when unset, unlike the nullable amounts below.
        /// </summary>
        public bool IsRefundedTip { get; set; }

        /// <summary>
        /// IssueDate and DueDate are DateTime? here, whereas some sibling classes keep dates as
        /// strings.
        /// </summary>
        public Nullable<System.DateTime> IssueDate { get; set; }

        public Nullable<double> TotalAmount { get; set; }

        public Nullable<double> SubTotalAmount { get; set; }

        public string TenderType { get; set; }

        public Nullable<double> AmountTender { get; set; }

        public Nullable<double> AmountChanges { get; set; }

        public string MerchantId { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string CustomerMobileNumber { get; set; }

        public string CustomerEmailId { get; set; }

        public string PaymentStatus { get; set; }

        public Nullable<System.DateTime> DueDate { get; set; }

        public string CompanyName { get; set; }

        public string CountryCode { get; set; }

        public string M_Language { get; set; }

        public Nullable<double> TipAmount { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public Nullable<double> TaxAmount { get; set; }

        public Nullable<double> TaxPercentage { get; set; }

        public string Reason { get; set; }

        public string RefundedItemId { get; set; }
    }
}
