/*
 * Plain data holder for one subscription in a list. It has fewer properties than the detail-by-id
 * result, lacking ZipCode, PaymentMethod and IsAdvancePayment.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileSubscriptionDetailList_Result
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public Nullable<double> TaxRateInPercentage { get; set; }
        public string CardHolderName { get; set; }
        /// <summary>
        /// NextChargeDate and ScheduleStartDate are nullable, so an unset schedule keeps null
        /// rather than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> NextChargeDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string Comments { get; set; }
        public string Frequency { get; set; }
        public Nullable<int> FrequencyDays { get; set; }
        public Nullable<int> FrequencyMonth { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        public string ReceiptEmailId { get; set; }
        public string ReceiptMobileNumber { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so an unset instance reads false, which looks the same as an
        /// inactive subscription.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
