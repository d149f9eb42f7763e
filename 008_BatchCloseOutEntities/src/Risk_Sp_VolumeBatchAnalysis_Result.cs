/*
 * Holds current and average volume and ticket figures with their changes, as nullable decimals,
 * for one merchant, batch and terminal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_VolumeBatchAnalysis_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> CurrentVolume { get; set; }
        public Nullable<decimal> CurrentAverageTicket { get; set; }
        public Nullable<decimal> AverageVolume { get; set; }
        public Nullable<decimal> AverageTicket { get; set; }
        /// <summary>
        /// ChangeVolume and ChangeTicket are stored values, not computed here from the current and
        /// average fields.
        /// </summary>
        public Nullable<decimal> ChangeVolume { get; set; }
        public Nullable<decimal> ChangeTicket { get; set; }
        public string BatchNumber { get; set; }
        public string TerminalID { get; set; }
    }
}
