/*
 * Records a capkey request from one merchant, terminal and device serial number, keyed by
 * CapkeyRequestID, with an optional creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class CapkeyRequestInfo 
    { 
        public long CapkeyRequestID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public DateTime? CreatedDate { get; set; }   
    }
}
