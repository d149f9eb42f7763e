/*
 * Records one status event in an ACH transaction's history: reference and transaction numbers,
 * current and settlement status, the event date, a reason message and status code, and when the
 * status was last updated.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH ProfitStar transaction history.
    /// </summary>
    public class ACHProfitStarTransactionHistory
    {
        public int Id { get; set; }

        public int? UserId { get; set; }

        public string ReferenceNumber { get; set; }

        public string TransactionNumber { get; set; }

        public string TranEventCurrentStatus { get; set; }

        /// <summary>
        /// Held as text, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        public string Amount { get; set; }

        public string OperationType { get; set; }

        public string TransactionType { get; set; }

        public string TrasnSettlementStatus { get; set; }

        public string TranStatus { get; set; }

        public string NameOnAccount { get; set; }

        public string TransId { get; set; }

        public DateTime createdDate { get; set; }

        public DateTime EventDate { get; set; }

        public string ReasonMsg { get; set; }

        public string StatusCode { get; set; }

        public bool? IsNSFPayOut { get; set; }

        public DateTime? StatusUpdateOn { get; set; }
    }
}
