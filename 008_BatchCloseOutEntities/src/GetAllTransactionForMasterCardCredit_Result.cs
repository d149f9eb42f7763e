/*
 * Plain property bag for one MasterCard credit row: the GetAllTransactionFor_Result fields plus
 * PinlessIndicator and IsKeyed, with no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllTransactionForMasterCardCredit_Result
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
        /// A string rather than a bool, so checks must compare its text.
        /// </summary>
        public string IsKeyed { get; set; }
    }
}
