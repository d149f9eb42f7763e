/*
 * Plain partial data holder for one subscription: amounts and tax, card and payment details,
 * frequency, schedule dates, receipt contacts and flags. Nothing here computes TotalAmount from
 * Amount and TaxAmount, or NextChargeDate from the frequency, so stored values can disagree.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileSubscriptionDetailBySubscriptionId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CardHolderName { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        /// <summary>
        /// FrequencyDays and FrequencyMonth are both nullable ints beside the Frequency string;
        /// which of them applies is not decided here.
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
