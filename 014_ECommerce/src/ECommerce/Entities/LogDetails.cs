/*
 * Holds one log entry: a user id, a message, an API name and an optional time. It also keeps three
 * request and response text pairs side by side, one for the general call and one for each of two
 * named services.
 */
using System;

namespace ECommerce.Entities
{
    public class LogDetails
    {
        public long ID { get; set; }
        public string UserId { get; set; }
        public string Message { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string FirstDataRequest { get; set; }
        public string FirstDataResponse { get; set; }
        public string API_Name { get; set; }
        public Nullable<System.DateTime> DateTime { get; set; }
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
    }
}
