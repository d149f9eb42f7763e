/*
 * Logs one ACH request and its response as raw strings against a string batch ID, with optional
 * created and updated times.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutACHAPIRequestResponse
    {
        public int ID { get; set; }
        public string BatchId { get; set; }
        public string ACHRequest { get; set; }
        public string ACHResponse { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }        
    }
}
