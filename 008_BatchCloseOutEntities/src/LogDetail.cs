/*
 * Records one logged call: the user, a message, the API name, a nullable timestamp, and the
 * request and response text exchanged with the caller and with two outside services.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class LogDetail
    {
        public long ID { get; set; }
        public string UserId { get; set; }
        public string Message { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string FirstDataRequest { get; set; }
        public string FirstDataResponse { get; set; }
        public string API_Name { get; set; }
        public DateTime? DateTime { get; set; }
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
    }
}
