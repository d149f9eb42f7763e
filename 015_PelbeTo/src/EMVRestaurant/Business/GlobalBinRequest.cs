/*
 * Carries a card number with user, merchant and terminal identifiers and an integer function code,
 * and holds no logic of its own.
 */
namespace EMVRestaurant.Business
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
