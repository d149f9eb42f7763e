/*
 * Records, for one nullable user ID, whether a batch was created, when it happened, and a
 * free-text Reason.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_MerchantBatchHistory
    {
        public int ID { get; set; }
        public int? Userid { get; set; } 
        public bool? IsBatchCreated { get; set; }
        public DateTime? CreatedOn { get; set; } 
        public string Reason { get; set; }
    }
}
