/*
 * Holds card-related values as strings only, so every field reads null until set, and any checking
 * of indicator values falls to the code that fills it.
 */
namespace EMVRestaurant.Business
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
