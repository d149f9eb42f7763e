/*
 * One amount per merchant, batch and card type. Both BatchID and Amount are nullable.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionDetailsByCardTypeForBundled_Result
    {
        public string MerchantID { get; set; }
        public Nullable<long> BatchID { get; set; }
        public string CardType { get; set; }
        public Nullable<decimal> Amount { get; set; }
    }
}
