/*
 * Plain property bag with no logic. Its fields match GetAllTransactionDetailsbyId_Result plus
 * AVS_Flag, PCTerminalCapability and PinlessIndicator, so a mapping between the two only has to
 * add those columns.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Bundled bank-card transaction row with the same shape as the Elvibex row, minus EntryModeID and
    /// PlanCode.
    /// </summary>
    public class GetAllTransactionForBankCardofBundled_Result
    {
        public string MerchantID { get; set; }
        public long BatchID { get; set; }
        public string TransactionID { get; set; }
        public string TransactionType { get; set; }
        public string TerminalID { get; set; }
        public string CardType { get; set; }
        public Nullable<int> UserId { get; set; }
        public decimal Amount { get; set; }
        public int PaymentModeID { get; set; }
        public string EventType_ACH { get; set; }
        /// <summary>
        /// Non-nullable dates read as DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime TransactionDateTime { get; set; }
        public System.DateTime FundedDate { get; set; }
        public string AVS_Flag { get; set; }
        public string PCTerminalCapability { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from false.
        /// </summary>
        public Nullable<bool> PinlessIndicator { get; set; }
    }
}
