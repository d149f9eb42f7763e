/*
 * Holds a merchant, batch and terminal as text with an optional count and total; VolumePercent is
 * text and not computed from them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_sp_DailyForeignCardAnalysis_Result
    {
        public string MerchantID { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<int> Count { get; set; }
        public Nullable<decimal> Total { get; set; }
        public string VolumePercent { get; set; }
        public string TerminalID { get; set; }
    }
}
