/*
 * Holds a nullable id, a lower-case merchantid, an industry type and a terminal ID as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_SchedulerDFM_ManualInsert_Result
    {
        public Nullable<int> id { get; set; }
        public string merchantid { get; set; }
        public string IndustryType { get; set; }
        public string TerminalID { get; set; }
    }
}
