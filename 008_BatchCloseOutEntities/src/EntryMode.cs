using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EntryMode
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the EntryModeID  
        /// </summary> 
        public int EntryModeID { get; set; }

        /// <summary>
        ///  Sets/gets the ModeDescription  
        /// </summary> 
        public string ModeDescription { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedDate  
        /// </summary> 
        public System.DateTime CreatedDate { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedBy  
        /// </summary> 
        public string CreatedBy { get; set; }

        /// <summary>
        ///  Sets/gets the ModifiedDate  
        /// </summary> 
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// ModifiedBy is typed as a nullable DateTime, unlike CreatedBy, which is a string. Any
        /// value assigned to it must be a date, and whatever database column it maps to has to hold
        /// a date for loads to succeed.
        /// </summary>
        public Nullable<System.DateTime> ModifiedBy { get; set; }
    }
}
