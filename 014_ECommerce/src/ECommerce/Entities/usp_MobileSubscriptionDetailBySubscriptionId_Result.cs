/*
 * Flat data carrier for one subscription: amounts and tax, card and holder details, comments,
 * frequency in days or months, schedule start and next charge dates, receipt contacts, invoice
 * number, zip code, name, payment method and an advance-payment flag.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_MobileSubscriptionDetailBySubscriptionId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string CardNumber { get; set; }
        public string CVV { get; set; }
        public string ExpiryDate { get; set; }
        public string CardHolderName { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        /// <summary>
        /// FrequencyDays and FrequencyMonth are both nullable, so either, both or neither may hold
        /// a value, and nothing here enforces which one applies.
        /// </summary>
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public int SubscriptionId { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public bool IsActive { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string ZipCode { get; set; }
        public string SubscriptionName { get; set; }
        public string PaymentMethod { get; set; }
        public bool IsAdvancePayment { get; set; }
    }
}
