/*
 * Logs one start and end window with a Status flag. Every field except ID is nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_ServiceStartOrStopLog
    {
        public int ID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool? Status { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
