/*
 * Log entry that pairs a message and a user id with two sets of request and response text, the API
 * name and a time.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class LogDetails
    {
        public long ID { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// UserId is text here, while most other records keep user ids as int.
        /// </summary>
        public string UserId { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string FirstDataRequest { get; set; }
        public string FirstDataResponse { get; set; }
        public string API_Name { get; set; }
        /// <summary>
        /// Nullable, so an entry can be stored with no time at all.
        /// </summary>
        public Nullable<System.DateTime> DateTime { get; set; }
    }
}
