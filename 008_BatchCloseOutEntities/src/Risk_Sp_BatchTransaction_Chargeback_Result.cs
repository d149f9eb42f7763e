/*
 * Holds one transaction row in which every field is a string except PaymentModeID, a nullable int;
 * nothing here parses or validates the text values.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchTransaction_Chargeback_Result
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string TransactionID { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionAmountSign { get; set; }
        public string TransactionType { get; set; }
        public string Charge_Amount { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string Keyed { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Null when nothing was assigned; reading .Value then throws, so check HasValue first.
        /// </summary>
        public Nullable<int> PaymentModeID { get; set; }
    }
}
