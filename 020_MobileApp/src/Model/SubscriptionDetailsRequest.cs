/*
 * Carries a recurring-payment setup: the payer's bank account or card fields, the amounts and tax
 * rate, receipt contacts, and the frequency and schedule.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SubscriptionDetailsRequest
    {
        public string AppName { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public string PaymentMethod { get; set; }
        public bool IsAdvancePayment { get; set; }
        public int SubscriptionId { get; set; }
        public string AccountNumber { get; set; }
        public double? TotalAmount { get; set; }
        public string RoutingNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public double? Amount { get; set; }
        public double? TaxAmount { get; set; }
        public double? TaxRateInPercentage { get; set; }
        public string ReceiptEmailId { get; set; }
        public string SubscriptionName { get; set; }
        public string ReceiptMobileNumber { get; set; }
        /// <summary>
        /// CardNumber, ExpiryDate, CVV, AccountNumber and RoutingNumber are all plain strings, and
        /// this class neither masks nor checks them.
        /// </summary>
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CVV { get; set; }
        public string ZipCode { get; set; }
        public bool IsInvoicePayment { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        /// <summary>
        /// FrequencyDays and FrequencyMonth are ints that read as 0 when not set, alongside the
        /// Frequency string.
        /// </summary>
        public int FrequencyDays { get; set; }
        public int FrequencyMonth { get; set; }
        /// <summary>
        /// ScheduleStartDate is a nullable DateTime while ScheduleEndDate is a string, so the two
        /// ends of the schedule use different types.
        /// </summary>
        public DateTime? ScheduleStartDate { get; set; }
        public string CardHolderName { get; set; }
        public bool IsActive { get; set; }
        public string ScheduleEndDate { get; set; }
    }
}
