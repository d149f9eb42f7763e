/*
 * Entity in the QuickBooks set, holding a customer id, merchant id, sync token, realm id, and
 * create and modify times.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooks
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
