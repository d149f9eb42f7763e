/*
 * Holds one key-data result row: a nullable request ID, a sequence number, key data text and a
 * block status code.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    
    public partial class GetCAPkeyData_Result
    {
        /// <summary>
        /// Nullable, so a row can come back with no request ID.
        /// </summary>
        public Nullable<long> CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
