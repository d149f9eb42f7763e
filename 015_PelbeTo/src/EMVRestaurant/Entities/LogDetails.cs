/*
 * Records one logged call: API name, message, timestamp and three request and response pairs
 * stored as plain strings.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class LogDetails
    {
        public long ID { get; set; }
        /// <summary>
        /// UserId is a string here, unlike the int user ids in the other types, so matching against
        /// them needs a conversion.
        /// </summary>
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
