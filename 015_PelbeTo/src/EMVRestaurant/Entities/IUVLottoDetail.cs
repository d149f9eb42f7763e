/*
 * Records one stored message with its creation time, an upload flag and an upload time, all three
 * of them nullable.
 */
namespace EMVRestaurant.Entities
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
