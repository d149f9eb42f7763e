/*
 * Records one discount applied to a ticket detail, with its amount, id, name and reference.
 * TicketDetailId and dtl_id are separate nullable ints that nothing here keeps in step.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsDiscount
    {
        public int Id { get; set; }
        public Nullable<int> TicketDetailId { get; set; }
        public Nullable<decimal> discount_amount { get; set; }
        public Nullable<int> discount_id { get; set; }
        public string discount_name { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public string reference { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
