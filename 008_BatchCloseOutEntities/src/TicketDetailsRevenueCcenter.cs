/*
 * Links a revenue center's id and name to a ticket detail. Rev_Id is non-nullable while Id may be
 * null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsRevenueCcenter
    {
        public int Rev_Id { get; set; }
        public Nullable<int> Id { get; set; }
        public string name { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
