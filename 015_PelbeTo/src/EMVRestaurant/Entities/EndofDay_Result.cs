/*
 * Carries one row of an end-of-day result: transaction identifiers, amount and card-read details,
 * all as plain settable properties with no logic.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class EndofDay_Result
    {
        public int TransactionID { get; set; }
        public int SystemTrace { get; set; }
        public double Amount { get; set; }
        public string ServerId { get; set; }
        public string AcquirerRefData { get; set; }
        public string PaymentMode { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        /// <summary>
        /// PinFlag is the only nullable member, so check HasValue before reading Value, which
        /// throws while it is null.
        /// </summary>
        public Nullable<int> PinFlag { get; set; }
    }
}
