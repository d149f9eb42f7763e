/*
 * Ticket-creation reply envelope; the nullable code lets a JSON null bind without failing.
 */
using Newtonsoft.Json;

namespace NorbeLor.Model.CreateTicket
{
    public class Example
    {
        public int? code { get; set; }
        public string message { get; set; }
        public string response_body { get; set; }
        public string status { get; set; }
    }
}
