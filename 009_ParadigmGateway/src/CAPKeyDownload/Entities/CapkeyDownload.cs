/*
 * A plain data record with its own ID, an optional request ID, a sequence number, string data,
 * file creation date, file type and block status code, and a nullable creation time.
 */
using System;

namespace CAPKeyDownload.Entities
{
    public class CapkeyDownload
    {

        public long CapkeyDownloadID { get; set; }
        public long? CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string FileCreationDate { get; set; }
        public string FileType { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
