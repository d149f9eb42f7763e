/*
 * Holds sales, return, chargeback and percentage figures for one batch and terminal, with every
 * number a nullable decimal, the counts included. Averages and percentages are plain stored
 * values, and none is recomputed when a count or sum changes.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_SalesDataAnalysis_Result
    {
        public Nullable<decimal> NoofTrans { get; set; }
        public Nullable<decimal> SumfTrans { get; set; }
        public Nullable<decimal> AvgSales { get; set; }
        /// <summary>
        /// Lower-case names such as noofrtrn are distinct members, because C# names are
        /// case-sensitive.
        /// </summary>
        public Nullable<decimal> noofrtrn { get; set; }
        public Nullable<decimal> NoofRtrnpercent { get; set; }
        public Nullable<decimal> sumofrtrn { get; set; }
        public Nullable<decimal> SumofRtrnpercent { get; set; }
        public Nullable<decimal> AvgRtrns { get; set; }
        public Nullable<decimal> noofCB { get; set; }
        public Nullable<decimal> NoofCBpercent { get; set; }
        public Nullable<decimal> sumofCB { get; set; }
        public Nullable<decimal> SumofCBpercent { get; set; }
        public Nullable<decimal> AvgCB { get; set; }
        public Nullable<decimal> NoofFCpercent { get; set; }
        public Nullable<decimal> SumofFCpercent { get; set; }
        public string BatchNumber { get; set; }
        public string TerminalID { get; set; }
    }
}
