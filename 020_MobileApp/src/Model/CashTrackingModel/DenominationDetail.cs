/*
 * Groups bill and coin tallies in two lists, where each entry pairs a denomination label with its
 * count. Both label and count are strings, so callers must parse them before summing.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class DenominationDetail
    {
        public List<BillsList> Bills { get; set; }
        public List<CoinsList> Coins { get; set; }
    }

    public class BillsList
    {
        public string Bill { get; set; }
        public string BillCount { get; set; }
    }
    public class CoinsList
    {
        public string Coin { get; set; }
        public string CoinCount { get; set; }
    }
}
