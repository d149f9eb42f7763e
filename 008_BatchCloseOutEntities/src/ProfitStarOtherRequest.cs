/*
 * Logs a case number, a Success string and an optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class ProfitStarOtherRequest
    {
        public long ID { get; set; }
        public string CaseNumber { get; set; }
        public string Success { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
