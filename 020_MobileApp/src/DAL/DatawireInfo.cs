/*
 * Holds a Datawire entry keyed by a string DatawireID, with its XML as text, audit fields and
 * nullable registered and active flags.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class DatawireInfo
    {
        /// <summary>
        /// The key is a string, not an int like most ids in this layer.
        /// </summary>
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<bool> IsRegistered { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
