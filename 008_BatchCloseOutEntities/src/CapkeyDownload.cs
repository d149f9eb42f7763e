/*
 * Holds one block of capkey data ordered by CapkeySeqNumber under an optional request id; the file
 * creation date is kept as text while CreatedDate is a DateTime?.
 */
using System;

namespace BatchCloseOut.Entities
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
