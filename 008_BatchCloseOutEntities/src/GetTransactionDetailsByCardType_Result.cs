/*
 * Has the same merchant, batch, card type and amount row as the bundled variant, plus payment type
 * and source strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionDetailsByCardType_Result
    {
        public string MerchantID { get; set; }
        public Nullable<long> BatchID { get; set; }
        public string CardType { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string PaymentType { get; set; }
        public string source { get; set; }
    }
}
