/*
 * Holds the same message, upload flag and dates as IUVLottoDetail, plus an IPAddress string, under
 * an uppercase ID key.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InformativeFileDetail
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
        public string IPAddress { get; set; }
    }
}
