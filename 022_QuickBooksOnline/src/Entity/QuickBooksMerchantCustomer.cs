/*
 * Maps a local customer id to its QuickBooks customer id; GetCustomerReference reads
 * QuickBooksCustomerId from the first row with a matching CustomerId.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooksMerchantCustomer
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
