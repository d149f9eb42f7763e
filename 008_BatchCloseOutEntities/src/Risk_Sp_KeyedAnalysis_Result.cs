/*
 * Holds keyed-transaction figures for one merchant, batch and terminal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_KeyedAnalysis_Result
    {
        public string MerchantID { get; set; }
        /// <summary>
        /// PercentTrans is a string while Volume and NoofKeyedTrans are numeric, so percentages
        /// need parsing before use.
        /// </summary>
        public string PercentTrans { get; set; }
        public Nullable<decimal> Volume { get; set; }
        public Nullable<int> NoofKeyedTrans { get; set; }
        public string BatchNumber { get; set; }
        public string TerminalID { get; set; }
    }
}
