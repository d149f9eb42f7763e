/*
 * Has the same five properties as IUVLottoDetail, from the lowercase id through the nullable
 * IsUpload flag and UploadedDate.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class InformativeFileUploadedLogDetail
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
