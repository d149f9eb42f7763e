/*
 * Plain data holder that ties a TicketId to a Stan string, with optional creation and modification
 * timestamps.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class StanInTicket
    {
        public int Id { get; set; }
        public string TicketId { get; set; }
        public string Stan { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
