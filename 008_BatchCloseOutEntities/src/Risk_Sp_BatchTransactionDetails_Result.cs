/*
 * Holds one transaction row entirely as text: all twenty properties are strings, so dates and
 * amounts arrive unparsed and any arithmetic or date handling belongs to the caller.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchTransactionDetails_Result
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string TransactionID { get; set; }
        public string TransactionDate { get; set; }
        /// <summary>
        /// The sign is kept apart from TransactionAmount, and the class never combines them, so a
        /// caller who wants a signed value must apply the sign itself.
        /// </summary>
        public string TransactionAmountSign { get; set; }
        public string TransactionAmount { get; set; }
        public string TransactionMode { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string ReasonCode { get; set; }
        public string ReasonCodeDescription { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CountryCode { get; set; }
        public string Keyed { get; set; }
        public string InvoiceNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string Source { get; set; }
    }
}
