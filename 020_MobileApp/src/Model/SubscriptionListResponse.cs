/*
 * Returns a list of DashboardSubscription entries with Status, StatusCode and Message strings;
 * DashboardSubscription is declared in this file and SubscriptionDetailsResponse wraps a single
 * one.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SubscriptionListResponse
    {
        public List<DashboardSubscription> ResponseData { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
    /// <summary>
    /// One recurring-payment schedule as the dashboard shows it; card numbers are masked.
    /// </summary>
    public class DashboardSubscription
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Unlike in SubscriptionDetailsRequest, both schedule dates and NextChargeDate are strings
        /// here.
        /// </summary>
        public string ScheduleStartDate { get; set; }
        public string ScheduleEndDate { get; set; }
        public string NextChargeDate { get; set; }
        /// <summary>
        /// Amount, TaxAmount and TotalAmount are non-nullable doubles, so an unset value reads as 0
        /// rather than null.
        /// </summary>
        public double Amount { get; set; }
        public double TaxAmount { get; set; }
        public double TotalAmount { get; set; }
        public string Frequency { get; set; }
        public string PaymentMethod { get; set; }
        public string CardHolderName { get; set; }
        public string CardNumber { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public string Comments { get; set; }
        public bool IsActive { get; set; }
    }
}
