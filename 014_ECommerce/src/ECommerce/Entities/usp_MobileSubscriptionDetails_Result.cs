/*
 * Flat data carrier for one full subscription record. It covers name, invoice number, schedule
 * start and end, amounts with tax, frequency, next charge date, card or bank account details,
 * receipt contacts, audit fields, payment method, user ID and a sub-user flag. It declares only
 * auto-properties, so no check ties TotalAmount to Amount and TaxAmount.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_MobileSubscriptionDetails_Result
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        /// <summary>
        /// Both schedule dates are nullable, with null meaning no date is set, and no order between
        /// start and end is enforced here.
        /// </summary>
        public Nullable<System.DateTime> ScheduleEndDate { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CVV { get; set; }
        public string ZipCode { get; set; }
        public string CardHolderName { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public bool IsActive { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public bool IsAdvancePayment { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string PaymentMethod { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// Three-state flag: true, false, or null when not set.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
    }
}
