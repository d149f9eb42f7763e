/*
 * Records, per user id, one non-nullable timestamp of the last batch total update.
 */
using System;

namespace ECommerce.Entities
{
    public class LastBatchTotalUpdateDetail
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public System.DateTime LastUpdatedBatchTotal { get; set; }
    }
}
