/*
 * Holds one lotto message with its creation time, an upload flag that can also be empty, and the
 * time of upload.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class IUVLottoDetail
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
