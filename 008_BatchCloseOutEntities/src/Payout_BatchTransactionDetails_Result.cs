/*
 * Holds one batch payout row with account, routing and reference numbers and a payment mode.
 * TransactionDate is a string, not a DateTime, and TotalPayoutAmt, a nullable decimal, is the only
 * numeric value.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BatchTransactionDetails_Result
    {
        public string MerchantId { get; set; }
        public string BatchNo { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string PaymentMode { get; set; }
        public string TransactionDate { get; set; }
        public Nullable<decimal> TotalPayoutAmt { get; set; }
    }
}
