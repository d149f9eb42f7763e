/*
 * A plain data record pairing a request ID with a merchant, terminal and device serial number and
 * a nullable creation time.
 */
using System;

namespace CAPKeyDownload.Entities
{

    public class CapkeyRequestInfo
    {

        public long CapkeyRequestID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string DeviceSerialNo { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
