/*
 * Plain property bag with no logic. Field for field it matches
 * GetAllTransactionForBankCardofBundled_Result up to PinlessIndicator, so shared mapping code can
 * fill both and set only the last two fields here.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Elvibex transaction row; it extends the bank-card shape with entry mode and plan code.
    /// </summary>
    public class GetAllTransactionForElvibex_Result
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
        public System.DateTime TransactionDateTime { get; set; }
        /// <summary>
        /// Non-nullable, so unset dates read as DateTime.MinValue.
        /// </summary>
        public System.DateTime FundedDate { get; set; }
        public string AVS_Flag { get; set; }
        public string PCTerminalCapability { get; set; }
        public Nullable<bool> PinlessIndicator { get; set; }
        /// <summary>
        /// Nullable, so a row without an entry mode holds null, not 0.
        /// </summary>
        public Nullable<int> EntryModeID { get; set; }
        public string PlanCode { get; set; }
    }
}
