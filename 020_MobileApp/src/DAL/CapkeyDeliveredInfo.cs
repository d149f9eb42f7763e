namespace MobileApp.DAL
{
    using System;
    
    public partial class CapkeyDeliveredInfo
    {
        /// <summary>
        /// A delivery row links a request and a download through their ids and also copies the
        /// merchant and terminal fields.
        /// </summary>
        public long CapkeyDeliveredID { get; set; }
        public Nullable<long> CapkeyRequestID { get; set; }
        public Nullable<long> CapkeyDownloadID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        /// <summary>
        /// The send status is an int code, and null means no status has been recorded.
        /// </summary>
        public Nullable<int> CapkeySendStatus { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
