/*
 * Links a transaction id to a tracker id, with a creation time that may be missing.
 */
using System;

namespace MobileApp.DAL
{
    public class FieldOptBlueSettlementTracker
    {       
        public long TrackerID { get; set; }
        public long TransactionID { get; set; }
        public DateTime? CreatedOn { get; set; }       
    }
}
