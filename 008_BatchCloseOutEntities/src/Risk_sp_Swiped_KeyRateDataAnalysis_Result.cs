/*
 * Holds swiped and keyed counts, amounts and percentages for one batch and terminal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_Swiped_KeyRateDataAnalysis_Result
    {
        public Nullable<long> NoSwiped { get; set; }
        public Nullable<decimal> NoPercentSwiped { get; set; }
        /// <summary>
        /// The plain decimal fields cannot hold null and read 0 when unset, unlike the nullable
        /// counts; BatchNumber is a long here but a string in most other types.
        /// </summary>
        public decimal AmountSwiped { get; set; }
        public decimal PercentAmountSwiped { get; set; }
        public Nullable<long> NoKeyed { get; set; }
        public decimal PercentNoKeyed { get; set; }
        public decimal AmountKeyed { get; set; }
        public decimal PercentAmountKeyed { get; set; }
        public long BatchNumber { get; set; }
        public string TerminalID { get; set; }
    }
}
