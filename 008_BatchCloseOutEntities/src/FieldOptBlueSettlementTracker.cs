/*
 * Links a tracker ID to one transaction ID, with an optional creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FieldOptBlueSettlementTracker
    {
        public long TrackerID { get; set; }
        public long TransactionID { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
