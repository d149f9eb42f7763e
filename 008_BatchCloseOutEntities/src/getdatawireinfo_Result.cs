/*
 * Holds one registration record with its id and XML payload as strings; IsRegistered and IsActive
 * are nullable, so a test such as IsActive == true treats an unknown state as inactive.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetDatawireInfo_Result
    {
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
