/*
 * Carries one datawire row: its id, XML held as text, audit stamps and two nullable flags.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetDatawireInfo_Result
    {
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// A null flag is neither true nor false, so compare with == true to treat null as false.
        /// </summary>
        public Nullable<bool> IsRegistered { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
