/*
 * Holds five independent device-type flags. Each defaults to false, and nothing here stops more
 * than one from being true.
 */
namespace BatchCloseOut.Entities
{
    public class GetSelectedDeviceFlag_Result
    {
        public bool IsClover { get; set; }
        public bool IsSphereMobilePOS { get; set; }
        public bool IsIxdara { get; set; }
        public bool IsVirtualTerminal { get; set; }
        public bool IsEcommerceGateway { get; set; }
    }
}
