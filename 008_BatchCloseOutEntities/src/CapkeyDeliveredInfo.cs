/*
 * Records one capkey delivery to a merchant terminal and device, with nullable CapkeyRequestID and
 * CapkeyDownloadID values matching the key names of CapkeyRequestInfo and CapkeyDownload.
 */
using System;

namespace BatchCloseOut.Entities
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
