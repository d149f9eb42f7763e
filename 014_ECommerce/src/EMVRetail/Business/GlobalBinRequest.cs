/*
 * Carries a request with a function code, a user ID, a card number and merchant and terminal IDs;
 * only FunctionCode is numeric.
 */
namespace EMVRetail.Business
{
    public class GlobalBinRequest
    {
        public int FunctionCode { get; set; }
        public string userid { get; set; }
        public string CardNumber { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
