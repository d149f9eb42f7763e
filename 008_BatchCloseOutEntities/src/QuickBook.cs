/*
 * Links a CustomerId to a merchant ID string with its SyncToken and RealMId, plus required create
 * and modify dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QuickBook
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public string MerchantId { get; set; }
        public string SyncToken { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string RealMId { get; set; }
    }
}
