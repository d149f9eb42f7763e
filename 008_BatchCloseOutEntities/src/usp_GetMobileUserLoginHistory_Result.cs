namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileUserLoginHistory_Result
    {
        /// <summary>
        /// LoggedinDateTime is nullable, so entries may lack a time.
        /// </summary>
        public string UserName { get; set; }
        public Nullable<System.DateTime> LoggedinDateTime { get; set; }
        public string DeviceName { get; set; }
        public string DeviceVersion { get; set; }
        public string APPVersion { get; set; }
    }
}
