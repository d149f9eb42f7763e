/*
 * Holds one item line of a ticket detail. price is a nullable decimal while menu_price stays a
 * string, and parent_item_seq is a string although item_seq is a nullable int. Matching children
 * to their parents therefore needs a conversion.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketItemsDetail
    {

        public int Id { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public Nullable<int> item_id { get; set; }
        public Nullable<int> item_seq { get; set; }
        public Nullable<int> ticketDetail_id { get; set; }
        public string menu_price { get; set; }
        public string name { get; set; }
        public string parent_item_seq { get; set; }
        public Nullable<decimal> price { get; set; }
        public string price_level { get; set; }
        public Nullable<int> quantity { get; set; }
        public Nullable<System.DateTime> Datetimestamp { get; set; }
        public bool void_flag { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string TickedId { get; set; }
    }
}
