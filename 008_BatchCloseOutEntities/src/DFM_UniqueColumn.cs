using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DFM_UniqueColumn
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the TableID  
        /// </summary> 
        public Nullable<int> TableID { get; set; }

        /// <summary>
        ///  Sets/gets the ColumnID  
        /// </summary> 
        public Nullable<int> ColumnID { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
