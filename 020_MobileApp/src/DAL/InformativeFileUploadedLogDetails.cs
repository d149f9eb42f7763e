/*
 * Plain record of an IVULottoMessage with an int id, creation and upload times, and a nullable
 * upload flag.
 */
using System;

namespace MobileApp.DAL
{
    public class InformativeFileUploadedLogDetails
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
