using BatchCloseOut.Entities;
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class DFM_TableName
    {
        /// <summary>
        /// Starts with an empty column set so a new table definition can take columns before it is
        /// saved.
        /// </summary>
        public DFM_TableName()
        {
            this.DFM_ColumnName = new HashSet<DFM_ColumnName>();
        }

        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the TableName  
        /// </summary> 
        public string TableName { get; set; }

        /// <summary>
        ///  Sets/gets the RecordType  
        /// </summary> 
        public string RecordType { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// Holds the columns whose TableID points at this row. The property shares its name with
        /// the DFM_ColumnName type.
        /// </summary>
        public virtual ICollection<DFM_ColumnName> DFM_ColumnName { get; set; }
    }
}
