/*
 * Records one payment: the last four card digits as a string, and amount and tip as separate
 * nullable decimals that this class never combines.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsPayment
    {

        public int Id { get; set; }
        public string account_last_four { get; set; }
        public Nullable<decimal> amount { get; set; }
        public Nullable<int> ticketDetail_id { get; set; }
        public Nullable<int> dtl_id { get; set; }
        public Nullable<System.DateTime> Datetimestamp { get; set; }
        public Nullable<decimal> tip { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
