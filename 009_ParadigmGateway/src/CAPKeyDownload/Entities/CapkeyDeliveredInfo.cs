/*
 * A plain data record tying an optional request ID and download ID to a merchant, terminal and
 * device serial number, with a nullable send status and creation time.
 */
using System;

namespace CAPKeyDownload.Entities
{
    public class CapkeyDeliveredInfo
    {

        public long CapkeyDeliveredID { get; set; }
        public long? CapkeyRequestID { get; set; }
        public long? CapkeyDownloadID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public int? CapkeySendStatus { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
