using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Request of CardOnFileWithRecurring: charge the card, keep it on file for the customer and,
    /// when IsRecurringShedule is set, schedule the recurring payment.
    /// </summary>
    public class COFandRecurringRequest
    {
        /// <summary>
        /// "us" or "pr": picks the configured merchant/terminal (USMerchantId/PRMerchantId).
        /// </summary>
        public string MerchantType { get; set; }
        /// <summary>
        /// Set from the merchant found for the configured MID/TID.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// 0 or less: the customer is looked up by email/mobile, or saved as a new one.
        /// </summary>
        public int CustomerId { get; set; }
        public bool IsRecurringShedule { get; set; }
        public CustomerInfo CustomerDetails { get; set; }
        public CardInfo CardDetails { get; set; }
        public PaymentInfo PaymentDetail { get; set; }
        public RecurringInfo RecurringDetails { get; set; }
    }
}
