using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EquipmentSubEquipmentLink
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
        ///  Sets/gets the SubEquimentId  
        /// </summary> 
        public Nullable<long> SubEquimentId { get; set; }

        /// <summary>
        ///  Sets/gets the IsActive  
        /// </summary> 
        public Nullable<bool> IsActive { get; set; }
    }
}
