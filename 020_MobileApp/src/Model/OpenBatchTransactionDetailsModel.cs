/*
 * Holds batch totals for a TerminalID as mostly nullable numbers, so each one can be null as well
 * as zero.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class OpenBatchTransactionDetailsModel
    {
        public double? SumOfAmount { get; set; }
        /// <summary>
        /// AVGTransaction is a decimal while the other amounts are doubles, and
        /// TotalUnEnteredTipCount is the only non-nullable count, defaulting to 0.
        /// </summary>
        public decimal? AVGTransaction { get; set; }
        public int? NoOfTransaction { get; set; }
        public double? ReturnAmount { get; set; }
        public long? RowNum { get; set; }
        public double? SortCol { get; set; }
        public double? NetAmount { get; set; }
        public string TerminalID { get; set; }
        public int TotalUnEnteredTipCount { get; set; }
        public int? TotalCount { get; set; }
    }
}
