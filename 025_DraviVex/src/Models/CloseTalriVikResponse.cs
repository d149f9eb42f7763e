/*
 * Wraps a status, a status code and a CloseTicketResponseData payload, held in the property
 * ReponseData.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class CloseTalriVikResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// A reference type, so it is null unless a payload is set.
        /// </summary>
        public CloseTicketResponseData ReponseData { get; set; }
    }
}
