/*
 * Describes one recurring charge schedule: its amounts, tax rate, frequency, start, end and next
 * charge dates, payment details and receipt contacts. The amounts and the tax rate are nullable
 * doubles, and the class computes none of them. Any relation, such as TotalAmount equalling Amount
 * plus TaxAmount, is left to whoever fills the object.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSubscriptionDetail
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
        public string Frequency { get; set; }
        /// <summary>
        /// FrequencyDays and FrequencyMonth, both nullable ints, sit beside the Frequency text; the
        /// class does not tie the three together.
        /// </summary>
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
        /// IsAdvancePayment, like IsActive, is a plain bool and reads false on a new instance.
        /// </summary>
        public bool IsAdvancePayment { get; set; }
        public string PaymentMethod { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        /// <summary>
        /// UserId and IsSubUser are both nullable; when unset, both read null.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<bool> IsSubUser { get; set; }
    }
}
