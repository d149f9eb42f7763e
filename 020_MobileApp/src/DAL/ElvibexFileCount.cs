/*
 * Records a file name with its sequence number and creation date.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ElvibexFileCount
    {
        public int ElvibexFileId { get; set; }
        public string SequenceNumber { get; set; }
        public string ElvibexFileName { get; set; }
        public Nullable<System.DateTime> CreatdDate { get; set; }
    }
}
