/*
 * Describes one declined transaction for a merchant and terminal, with a reason code and
 * description, card details and a Keyed marker.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_All_DeclineTransactionDetails_Result
    {
        public string MerchantID { get; set; } 
        public string TerminalID { get; set; } 
        public string TransactionID { get; set; } 
        public string TransactionDate { get; set; } 
        public string TransactionAmountSign { get; set; } 
        /// <summary>
        /// TransactionAmountSign is a separate string from this nullable decimal, so a caller that
        /// applies the sign must read both fields.
        /// </summary>
        public decimal? TransactionAmount { get; set; }
        public string TransactionMode { get; set; } 
        public string TransactionType { get; set; } 
        public string ReasonCode { get; set; } 
        public string ReasonCodeDescription { get; set; } 
        public string AuthCode { get; set; } 
        public string CardNumber { get; set; } 
        public string CardType { get; set; } 
        public string Keyed { get; set; } 
    }
}
