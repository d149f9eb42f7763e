/*
 * Stores one ticket with a numeric code, message, response body and status, the user it belongs
 * to, and sets of linked external payments and items.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class CreateTicket
    {
        public CreateTicket()
        {
            // Both link collections start empty, so payments or items can be added to a new ticket
            // straight away.
            this.ExternalPaymentToTickets = new HashSet<ExternalPaymentToTicket>();
            this.ItemToTickets = new HashSet<ItemToTicket>();
        }
    
        public int TicketId { get; set; }
        public Nullable<int> Code { get; set; }
        public string Message { get; set; }
        public string ResponseBody { get; set; }
        public string status { get; set; }
        public string TicketName { get; set; }
        public string RevctrId { get; set; }
        public string EmployeeId { get; set; }
        public string OrderTypeId { get; set; }
        /// <summary>
        /// UserId is nullable and sits beside the User reference; nothing in this class keeps the
        /// two in step.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    
        public virtual User User { get; set; }
        public virtual ICollection<ExternalPaymentToTicket> ExternalPaymentToTickets { get; set; }
        public virtual ICollection<ItemToTicket> ItemToTickets { get; set; }
    }
}
