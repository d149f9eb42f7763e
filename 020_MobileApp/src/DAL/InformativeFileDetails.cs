/*
 * Plain record of an IVULottoMessage with creation time, upload status and IP address.
 */
using System;

namespace MobileApp.DAL
{
   public class InformativeFileDetails
    {
     public int   ID { get; set; }
    public Nullable<System.DateTime> CreatedDate { get; set; }
    public string   IVULottoMessage { get; set; }
    /// <summary>
    /// May be null, which is distinct from false.
    /// </summary>
    public Nullable<bool>  IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
        public string IPAddress { get; set; }
    }
}
