/*
 * The base transaction row shape, with ten fields and no logic. The per-brand debit and credit
 * shapes repeat these fields and add their own, but none of them inherits from it.
 */
namespace BatchCloseOut.Entities
{
    public class GetAllTransactionFor_Result
    {
        public string MerchantID { get; set; }
        public long BatchID { get; set; }
        public string TransactionType { get; set; }
        public string CardType { get; set; }
        public decimal Amount { get; set; }
        public int PaymentModeID { get; set; }
        public string EventType_ACH { get; set; }
        public string PaymentType { get; set; }
        public string PlanCode { get; set; }
        public string AVS_Flag { get; set; }
    }
}
