using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DatawireRegistrationTerminalId
    {
        /// <summary>
        ///  Sets/gets the Id  
        /// </summary> 
        public int Id { get; set; }

        /// <summary>
        ///  Sets/gets the TerminalId  
        /// </summary> 
        public string TerminalId { get; set; }

        /// <summary>
        ///  Sets/gets the CreditMerchantId  
        /// </summary> 
        public string CreditMerchantId { get; set; }

        /// <summary>
        ///  Sets/gets the UserId  
        /// </summary> 
        public int UserId { get; set; }

        /// <summary>
        ///  Sets/gets the Status  
        /// </summary> 
        public bool Status { get; set; }

        /// <summary>
        ///  Sets/gets the DatawireStatus  
        /// </summary> 
        public bool DatawireStatus { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedDate  
        /// </summary> 
        public System.DateTime CreatedDate { get; set; }

        /// <summary>
        ///  Sets/gets the UpdatedDate  
        /// </summary> 
        public System.DateTime UpdatedDate { get; set; }

        /// <summary>
        ///  Sets/gets the AutoHostCloseTime  
        /// </summary> 
        public string AutoHostCloseTime { get; set; }

        /// <summary>
        ///  Sets/gets the IsActive  
        /// </summary> 
        public bool IsActive { get; set; }

        /// <summary>
        ///  Sets/gets the PFACHierarchyID  
        /// </summary> 
        public Nullable<int> PFACHierarchyID { get; set; }

        /// <summary>
        ///  Sets/gets the IsCloverTID  
        /// </summary> 
        public bool IsCloverTID { get; set; }

        /// <summary>
        ///  Sets/gets the IsAutoHostCloseTime  
        /// </summary> 
        public Nullable<bool> IsAutoHostCloseTime { get; set; }

        /// <summary>
        ///  Sets/gets the TimeZoneName  
        /// </summary> 
        public string TimeZoneName { get; set; }

        /// <summary>
        ///  Sets/gets the TimeZoneID  
        /// </summary> 
        public int TimeZoneID { get; set; }
    }
}
