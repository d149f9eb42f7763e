/*
 * Carries card details returned for a card number: product and indicator fields, debit network and
 * PIN-less indicators, and the bank name, all as strings with no parsing here.
 */
namespace EMVRetail.Business
{
    public class GlobalBinResponse
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string CardNumber { get; set; }
        public string debitNetworkPinlessIndicator { get; set; }
        public string DebitNetworkIndicator { get; set; }
        public string PINlessIndicator { get; set; }
        public string BankName { get; set; }
    }
}
