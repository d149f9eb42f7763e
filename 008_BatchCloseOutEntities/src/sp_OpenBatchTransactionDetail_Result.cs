/*
 * Row shape summarising transactions per TerminalID: sum, average, count, return and net amounts,
 * with RowNum, SortCol and TotalCount alongside.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class sp_OpenBatchTransactionDetail_Result
    {
        public Nullable<long> RowNum { get; set; }
        public Nullable<double> SortCol { get; set; }
        /// <summary>
        /// Every figure is nullable, so a missing value reads as null, not zero.
        /// </summary>
        public Nullable<double> SumOfAmount { get; set; }
        public Nullable<decimal> AVGTransaction { get; set; }
        public Nullable<int> NoOfTransaction { get; set; }
        public Nullable<double> ReturnAmount { get; set; }
        public Nullable<double> NetAmount { get; set; }
        public string TerminalID { get; set; }
        public Nullable<int> TotalCount { get; set; }
    }
}
