using BatchCloseOut.Entities;

namespace BatchCloseOut.Entities
{
    public partial class DataFile_Result
    {
        /// <summary>
        ///  Gets or sets the MerchantID  
        /// </summary> 
        public string MerchantID { get; set; }

        /// <summary>
        ///  Gets or sets the MerchantName  
        /// </summary> 
        public string MerchantName { get; set; }

        /// <summary>
        ///  Gets or sets the BatchNumber  
        /// </summary> 
        public string BatchNumber { get; set; }

        /// <summary>
        ///  Gets or sets the AuthorizationCode  
        /// </summary> 
        public string AuthorizationCode { get; set; }
    }
}
