namespace MobileApp.DAL
{
    using System;
    
    public partial class CapkeyDownload
    {
        public long CapkeyDownloadID { get; set; }
        public Nullable<long> CapkeyRequestID { get; set; }
        /// <summary>
        /// CapkeySeqNumber is non-nullable and reads 0 when it is never set.
        /// </summary>
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string FileCreationDate { get; set; }
        public string FileType { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
