/*
 * Records one menu item sent to a ticket, with the response code, message, body and status.
 * MenuItemPrice is a string, and the nullable TicketId and the CreateTicket reference are set
 * independently of each other.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ItemToTicket
    {
        public int Id { get; set; }
        public Nullable<int> TicketId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string status { get; set; }
        public string MenuItemId { get; set; }
        public string MenuLevelId { get; set; }
        public string MenuItemReference { get; set; }
        public string EmployeeId { get; set; }
        public string MenuItemPrice { get; set; }
        public string TenderType { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }

        public virtual CreateTicket CreateTicket { get; set; }
    }
}
