using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class DataFileHeaderRecord
    {
        /// <summary>
        ///  Sets/gets the DFHDR_Id  
        /// </summary> 
        public int DFHDRId { get; set; }

        /// <summary>
        ///  Sets/gets the DF_HDR_RECORD_TYPE  
        /// </summary> 
        public string DF_HDR_RECORD_TYPE { get; set; }

        /// <summary>
        ///  Sets/gets the DF_HDR_RECORD_DATE  
        /// </summary> 
        public string DF_HDR_RECORD_DATE { get; set; }

        /// <summary>
        ///  Sets/gets the DF_HDR_TIME  
        /// </summary> 
        public string DF_HDR_TIME { get; set; }

        /// <summary>
        ///  Sets/gets the DF_HDR_FILE_ID  
        /// </summary> 
        public string DF_HDR_FILE_ID { get; set; }

        /// <summary>
        ///  Sets/gets the DF_HDR_FILE_NAME  
        /// </summary> 
        public string DF_HDR_FILE_NAME { get; set; }

        /// <summary>
        ///  Sets/gets the FILLER  
        /// </summary> 
        public string FILLER { get; set; }

        /// <summary>
        ///  Sets/gets the CardNumber  
        /// </summary> 
        public string CardNumber { get; set; }
        /// <summary>
        /// Code has no summary of its own. It holds a string like the other header fields, and
        /// nothing in this class ties it to DataFileType.Code or checks its value.
        /// </summary>
        public string Code { get; set; }
    }
}
