/*
 * Maps a local CustomerId to a QuickBooksCustomerId per user and RealMId, with SyncToken and
 * required created and modified dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QuickBooksMerchantCustomer
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int QuickBooksCustomerId { get; set; }
        public int UserId { get; set; }
        public string RealMId { get; set; }
        public string SyncToken { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifyDate { get; set; }
    }
}
