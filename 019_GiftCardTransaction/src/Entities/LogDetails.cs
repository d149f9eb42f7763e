/*
 * Holds one log entry: a user id, a message, request and response text for the API named in
 * API_Name, two more request/response pairs, and an optional timestamp.
 */
namespace GiftCardTransaction.Entities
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
        /// <summary>
        /// Inside this class a bare DateTime names this property, not the type, so any code added
        /// here must write System.DateTime.
        /// </summary>
        public Nullable<System.DateTime> DateTime { get; set; }
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
    }
}
