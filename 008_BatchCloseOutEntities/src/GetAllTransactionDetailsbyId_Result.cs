/*
 * Plain property bag for one transaction detail row. Both dates are non-nullable DateTime, so an
 * unset value reads as DateTime.MinValue rather than null, and Amount reads 0 when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAllTransactionDetailsbyId_Result
    {
        public string MerchantID { get; set; }
        public long BatchID { get; set; }
        public string TransactionID { get; set; }
        public string TransactionType { get; set; }
        public string TerminalID { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// UserId may be null, unlike BatchID and PaymentModeID, which read 0 when unset.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public decimal Amount { get; set; }
        public int PaymentModeID { get; set; }
        public string EventType_ACH { get; set; }
        public System.DateTime TransactionDateTime { get; set; }
        public System.DateTime FundedDate { get; set; }
    }
}
