/*
 * Input for adding an external payment to a ticket: location, key, amount and tip as text,
 * employee, tender type, ticket, user name, Stan and a numeric user id.
 */
namespace NorbeLor.Model.AddExternalPaymentToTicket
{
    public class AddExternalPaymentToTicketModel
    {
        public string unique_location_id { get; set; }
        public string apikey { get; set; }
        public string amount { get; set; }
        public string tip { get; set; }
        public string employee_id { get; set; }
        public string tender_type { get; set; }
        public string ticket_id { get; set; }
        public string username { get; set; }
        public string Stan { get; set; }
        public int userId { get; set; }
    }
}
