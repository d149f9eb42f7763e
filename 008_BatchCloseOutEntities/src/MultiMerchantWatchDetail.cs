/*
 * Describes one watch entry with its type, value and merchant list. AddToWatch, CreatedBy and
 * createdOn are non-nullable, so they read false, 0 and DateTime.MinValue until set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MultiMerchantWatchDetail
    {
        public int MultiMerchantWatchID { get; set; }
        public string WatchType { get; set; }
        public string WatchTypeValue { get; set; }
        public bool AddToWatch { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime createdOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string MerchantIDs { get; set; }
    }
}
