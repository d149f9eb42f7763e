using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class DataFileType
    {
        /// <summary>
        ///  Sets/gets the Id  
        /// </summary> 
        public int Id { get; set; }

        /// <summary>
        ///  Sets/gets the Code  
        /// </summary> 
        public string Code { get; set; }

        /// <summary>
        ///  Sets/gets the DataFileTable  
        /// </summary> 
        public string DataFileTable { get; set; }

        /// <summary>
        ///  Sets/gets the Description  
        /// </summary> 
        public string Description { get; set; }
    }
}
