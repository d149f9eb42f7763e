/*
 * Has the same five members as GlobalBinRequest: an integer function code plus user, card,
 * merchant and terminal strings.
 */
namespace EMVRestaurant.Business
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
