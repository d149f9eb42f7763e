/*
 * Plain partial data holder with the widest of the three subscription views. Beyond the
 * detail-by-id fields it adds an end date, audit fields, bank routing and account numbers, and the
 * owning user and sub-user flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileSubscriptionDetails_Result
    {
        public int SubscriptionId { get; set; }
        public string SubscriptionName { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<System.DateTime> ScheduleStartDate { get; set; }
        /// <summary>
        /// ScheduleEndDate is nullable, and both null and a date before ScheduleStartDate are
        /// accepted here.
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
        /// <summary>
        /// RoutingNumber and AccountNumber sit beside CardNumber; nothing here checks which set is
        /// filled, so all of them may be null.
        /// </summary>
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// UserId and IsSubUser are nullable here, while the merchant results hold IsSubuser as an
        /// int, so converting between them needs an explicit mapping.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
    }
}
