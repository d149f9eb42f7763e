using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EquipmentImage
    {

        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public long ID { get; set; }

        /// <summary>
        ///  Sets/gets the EquipmentId  
        /// </summary> 
        public Nullable<int> EquipmentId { get; set; }

        /// <summary>
        ///  Sets/gets the ThumbnailPath  
        /// </summary> 
        public string ThumbnailPath { get; set; }

        /// <summary>
        ///  Sets/gets the MainImagePath  
        /// </summary> 
        public string MainImagePath { get; set; }
    }
}
