namespace MobileApp.DAL
{
    using System;
    
    public partial class CapkeyRequestInfo
    {
        /// <summary>
        /// A request is identified by its merchant, terminal and device serial number; nothing here
        /// makes that combination unique.
        /// </summary>
        public long CapkeyRequestID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
