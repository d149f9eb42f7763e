using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DFMTable_Result
    {
        /// <summary>
        ///  Sets/gets the Id  
        /// </summary> 
        public int Id { get; set; }

        /// <summary>
        ///  Sets/gets the RecordType  
        /// </summary> 
        public string RecordType { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyID  
        /// </summary> 
        public string HierarchyID { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyLevelNo  
        /// </summary> 
        public string HierarchyLevelNo { get; set; }

        /// <summary>
        ///  Sets/gets the Date  
        /// </summary> 
        public string Date { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantName  
        /// </summary> 
        public string MerchantName { get; set; }

        /// <summary>
        ///  Sets/gets the Filler  
        /// </summary> 
        public string Filler { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
