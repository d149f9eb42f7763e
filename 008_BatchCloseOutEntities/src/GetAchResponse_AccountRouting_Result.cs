/*
 * Holds the paired debit and credit identifiers of one ACH account-routing response, together with
 * a total and a status, and has no logic.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetAchResponse_AccountRouting_Result
    {
        public Nullable<decimal> TotalAmount { get; set; }
        public string TransactionTypeDebit { get; set; }
        public string TransactionTypeCredit { get; set; }
        public string RefrenceNumberDebit { get; set; }
        public string RefrenceNumberCredit { get; set; }
        public string TransactionIdDebit { get; set; }
        public string TransactionIdCredit { get; set; }
        /// <summary>
        /// Nullable bool: null is a third state, distinct from false.
        /// </summary>
        public System.Nullable<bool> Status { get; set; }
    }
}
