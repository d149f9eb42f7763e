/*
 * Has the same five properties as IUVLottoDetail: the message, its created and uploaded dates, and
 * a nullable upload flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class IUVLottoDetail_old
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
