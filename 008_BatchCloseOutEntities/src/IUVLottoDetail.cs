/*
 * Holds one IVULottoMessage with its created date, a nullable upload flag, and an upload date that
 * stays null until set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class IUVLottoDetail
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
