/*
 * Flat data carrier for one subscription list entry with amounts, tax rate and amount, card and
 * holder details, frequency fields, schedule and next charge dates, receipt contacts and an active
 * flag. It holds all values as given.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_MobileSubscriptionDetailList_Result
    {
        public int SubscriptionId { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public string CardHolderName { get; set; }
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CVV { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        /// <summary>
        /// Plain bool, so an unset entry reads as inactive (false).
        /// </summary>
        public bool IsActive { get; set; }
    }
}
