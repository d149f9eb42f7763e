/*
 * Holds one log entry: a long id, a user id kept as text, a message, an API name and an optional
 * timestamp, plus request and response text for the app and for two external services.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class LogDetails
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
