/*
 * Holds one merchant's card activity figures: sales, refunds, PIN and keyed counts and dollar
 * totals. Current-month figures sit beside month figures, along with the last sales date and a US
 * flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_GetAllMerchantTransactionHistory_Result
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Counts are nullable ints and dollar amounts are nullable doubles. Lifted arithmetic
        /// yields null whenever one operand is null, for example a null CCSalesCountCurrentMonth
        /// plus 3 gives null, so totals should use GetValueOrDefault.
        /// </summary>
        public Nullable<System.DateTime> DateOfLastSalesTransaction { get; set; }
        public Nullable<int> CCSalesCountCurrentMonth { get; set; }
        public Nullable<double> CCSalesDollarsCurrentMonth { get; set; }
        public Nullable<int> MonthCCCntWithCurrentMonth { get; set; }
        public Nullable<double> MonthCCDllrsWithCurrentMonth { get; set; }
        public Nullable<int> CCRefundCountCurrentMonth { get; set; }
        public Nullable<double> CCRefundDollarsCurrentMonth { get; set; }
        public Nullable<int> MonthCCRefundCntWithCurrentMonth { get; set; }
        public Nullable<double> MonthRefundDllrsWithCurrentMonth { get; set; }
        public Nullable<int> PINCountCurrentMonth { get; set; }
        public Nullable<double> PINDlrsCurrentMonth { get; set; }
        public Nullable<int> MonthPINCntWithCurrentMonth { get; set; }
        public Nullable<double> MonthPINDllrsWithCurrentMonth { get; set; }
        public Nullable<int> KeyedCountCurrentMonth { get; set; }
        public Nullable<double> KeyedAmountCurrentMonth { get; set; }
        public Nullable<int> MonthKeyedCount { get; set; }
        public Nullable<double> MonthKeyedAmount { get; set; }
        /// <summary>
        /// IsUSBased is the only member of a non-nullable value type, and it reads false when
        /// unset.
        /// </summary>
        public bool IsUSBased { get; set; }
    }
}
