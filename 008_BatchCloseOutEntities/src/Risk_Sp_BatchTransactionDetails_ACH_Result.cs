/*
 * Carries one transaction row for a merchant and terminal: amount and sign, mode and type,
 * response and reason text, card, routing and account numbers, a source marker, and verification
 * fields. Every field is a string except one nullable int ID.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchTransactionDetails_ACH_Result
    {
        public string MerchantID { get; set; } 
        public string TerminalID { get; set; } 
        public string TransactionID { get; set; } 
        public string TransactionDate { get; set; } 
        public string TransactionAmountSign { get; set; } 
        /// <summary>
        /// The amount is a string here, unlike the nullable decimal in
        /// Risk_Sp_All_DeclineTransactionDetails_Result, so it must be parsed first. The sign is
        /// kept in its own string field.
        /// </summary>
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
        public int? GiactID { get; set; }
        public string GDescription { get; set; } 
        public string AccountResponseCode { get; set; } 
    }
}
