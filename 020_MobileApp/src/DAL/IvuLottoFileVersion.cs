/*
 * Records a file id with its creation time and a total count.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class IvuLottoFileVersion
    {
        public int FileId { get; set; }
        public System.DateTime CreatedTime { get; set; }
        public int TotalNumber { get; set; }
    }
}
