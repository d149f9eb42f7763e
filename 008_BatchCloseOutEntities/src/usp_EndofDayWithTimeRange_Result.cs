/*
 * Holds one transaction of a time-ranged end-of-day list: trace number, amount, server and
 * acquirer data, payment and entry modes, and chip-card fields.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_EndofDayWithTimeRange_Result
    {
        public int TransactionID { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// Amount is a non-nullable double that shows 0 when unset. PinFlag is the only value
        /// member that may be null.
        /// </summary>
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
        public Nullable<int> PinFlag { get; set; }
    }
}
