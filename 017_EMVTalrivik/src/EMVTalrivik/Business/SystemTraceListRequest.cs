/*
 * Plain settable data, where the user id is a lower-case string, unlike the int UserId in the
 * other types.
 */
namespace EMVTalrivik.Business
{
    public class SystemTraceListRequest
    {
        public int FunctionCode { get; set; }
        public string userid { get; set; }
        public string CardNumber { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
