/*
 * Holds one key record as a request id, sequence number, data string and status code; only
 * CapkeyRequestID can be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetCAPkeyData_Result
    {
        public Nullable<long> CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
