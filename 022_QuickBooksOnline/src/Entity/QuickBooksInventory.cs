/*
 * Entity in the QuickBooksInventory set, pairing a local item id with a QuickBooks item id for one
 * user and realm.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooksInventory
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
