/*
 * Has the same five members as GlobalBinRequest but is a separate type, so a change to one does
 * not carry over to the other.
 */
namespace EMVRetail.Business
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
