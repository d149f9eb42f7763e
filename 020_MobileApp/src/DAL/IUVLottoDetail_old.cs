/*
 * Has the same five property names and types as IUVLottoDetail, but it is a separate class, so
 * values never convert between them implicitly.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class IUVLottoDetail_old
    {
        public int id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string IVULottoMessage { get; set; }
        public Nullable<bool> IsUpload { get; set; }
        public Nullable<System.DateTime> UploadedDate { get; set; }
    }
}
