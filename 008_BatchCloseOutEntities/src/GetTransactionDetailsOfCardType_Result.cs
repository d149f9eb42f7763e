/*
 * Carries one transaction's payment instrument data: card number, or bank account and routing
 * numbers, along with a plan code, network details and an amount. Amount is a non-nullable
 * decimal, and PinlessIndicator is the only nullable bool.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetTransactionDetailsOfCardType_Result
    {
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string PlanCode { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string TransactionID { get; set; }
        public decimal Amount { get; set; }

        public string PCTerminalCapability { get; set; }
        public Nullable<bool> PinlessIndicator { get; set; }
        public string NetworkID { get; set; }
    }
}
