/*
 * The smallest transaction row shape: merchant, batch, card type, amount and two flags, with no
 * transaction type, payment mode or date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllTransactionForEBT_Result
    {
        public string MerchantID { get; set; }
        public long BatchID { get; set; }
        public string CardType { get; set; }
        public decimal Amount { get; set; }
        public string AVS_Flag { get; set; }
        public Nullable<bool> PinlessIndicator { get; set; }
    }
}
