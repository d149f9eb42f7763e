/*
 * Maps a local ItemId to a QuickBookItemId per user and RealMId, with the SyncToken and required
 * create and modify dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QuickBooksInventory
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public string SyncToken { get; set; }
        public int QuickBookItemId { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string RealMId { get; set; }
        public int UserId { get; set; }
    }
}
