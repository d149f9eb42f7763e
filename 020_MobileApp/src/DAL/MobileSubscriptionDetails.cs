/*
 * Holds one subscription schedule: name, invoice number, start, end and next charge dates, amount,
 * tax rate, tax and total, frequency settings, card or account payment details, receipt contacts
 * and audit stamps. Amount, TaxAmount and TotalAmount are stored separately. Nothing here
 * recomputes TaxAmount or TotalAmount when Amount or TaxRateInPercentage changes.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSubscriptionDetails
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public Nullable<System.DateTime> ScheduleEndDate { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Frequency is free text alongside the nullable FrequencyDays and FrequencyMonth counts,
        /// and the class does not say which one applies.
        /// </summary>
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
        /// <summary>
        /// IsActive and IsAdvancePayment are plain bools and read false on a new instance.
        /// </summary>
        public bool IsAdvancePayment { get; set; }
        public string PaymentMethod { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
    }
}
