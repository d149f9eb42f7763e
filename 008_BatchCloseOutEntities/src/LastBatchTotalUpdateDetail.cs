/*
 * Pairs a user id with the time its batch total was last updated.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LastBatchTotalUpdateDetail
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public System.DateTime LastUpdatedBatchTotal { get; set; }
    }
}
