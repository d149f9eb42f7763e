/*
 * Describes one merchant transaction with the same properties as
 * Payout_GetAllTransactionForCardBrand_Result, except that BatchID and PaymentType are absent. A
 * row of this type therefore cannot be grouped by batch using its own properties.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_GetAllTransactionsForMonthByCardBrand_Result
    {
        public int ID { get; set; }
        public string MerchantID { get; set; }
        public string TransactionType { get; set; }
        public string CardType { get; set; }
        public decimal Amount { get; set; }
        public int PaymentModeID { get; set; }
        public string EventType_ACH { get; set; }
        public string PlanCode { get; set; }
        public string AVS_Flag { get; set; }
        public Nullable<bool> PinlessIndicator { get; set; }
        public string IsKeyed { get; set; }
        public Nullable<int> EntryModeID { get; set; }
    }
}
