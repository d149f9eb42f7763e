/*
 * Plain property bag for one ACH transaction row. It has no ID or date fields, and Amount, BatchID
 * and PaymentModeID read as 0 when unset.
 */
namespace BatchCloseOut.Entities
{
    public class GetAllTransactionForACH_Result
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
        /// <summary>
        /// The _ACHPS fields are free text, and nothing here restricts their values.
        /// </summary>
        public string TransactionStatus_ACHPS { get; set; }
        public string SettlementStatus_ACHPS { get; set; }
        public string EventDatastring_ACHPS { get; set; }
    }
}
