/*
 * Holds the totals reported for one ticket detail as nullable decimals. None is derived from the
 * others here, so amount_due is stored as given, not computed from subtotal, tax and payments.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsTotal
    {
        public int Id { get; set; }
        public Nullable<decimal> amount_due { get; set; }
        public Nullable<decimal> discount_total { get; set; }
        public Nullable<decimal> other_charges { get; set; }
        public Nullable<decimal> payment_total { get; set; }
        public Nullable<decimal> service_charges { get; set; }
        public Nullable<decimal> subtotal { get; set; }
        public Nullable<decimal> tax { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
