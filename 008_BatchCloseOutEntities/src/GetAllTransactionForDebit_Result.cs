/*
 * Plain property bag for one debit transaction row. It has the fields of
 * GetAllTransactionFor_Result plus PinlessIndicator and networkname.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllTransactionForDebit_Result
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
        public Nullable<bool> PinlessIndicator { get; set; }
        /// <summary>
        /// The lower-case name is used as it stands; the value is a plain string.
        /// </summary>
        public string networkname { get; set; }
    }
}
