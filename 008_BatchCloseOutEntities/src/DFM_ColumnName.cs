using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DFM_ColumnName
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the TableID  
        /// </summary> 
        public int TableID { get; set; }

        /// <summary>
        ///  Sets/gets the ColumnName  
        /// </summary> 
        public string ColumnName { get; set; }

        /// <summary>
        ///  Sets/gets the StartIndex  
        /// </summary> 
        public int StartIndex { get; set; }

        /// <summary>
        ///  Sets/gets the TotalLength  
        /// </summary> 
        public int TotalLength { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// Navigation to the owning table row. It is expected to match TableID, and it is virtual
        /// so Entity Framework can load it lazily.
        /// </summary>
        public virtual DFM_TableName DFM_TableName { get; set; }
    }
}
