/*
 * Links a server's id and name to a ticket detail. serverId is a non-nullable int, unlike the
 * nullable id beside it.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsServer
    {

        public int serverId { get; set; }
        public Nullable<int> id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public Nullable<int> TicketDetail_id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
