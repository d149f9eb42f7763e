using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class CyberSourceTestCase
    {
        /// <summary>
        ///  Sets/gets the CaseId  
        /// </summary> 
        public int CaseId { get; set; }

        /// <summary>
        ///  Sets/gets the Description  
        /// </summary> 
        public string Description { get; set; }

        /// <summary>
        ///  Sets/gets the CardNumber  
        /// </summary> 
        public string CardNumber { get; set; }

        /// <summary>
        ///  Sets/gets the CyberSourceVersion  
        /// </summary> 
        public Nullable<int> CyberSourceVersion { get; set; }
    }
}
