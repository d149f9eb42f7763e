/*
 * Holds one row of transaction history as DALGetTransactionHistory fills it. That method leaves
 * ErrorMessage and TokenStatus unset, so they stay null unless other code sets them.
 */
namespace WCFRetailApi.TransactionEntities.Request_Response
{
    public class TransactionHistoryResponse
    {
        public string ResponseCode { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public int TransactionID { get; set; }
        public double TransactionAmount { get; set; }
        public string TransactionDate { get; set; }
        public int SystemTrace { get; set; }
        public int UserID { get; set; }
        public string ErrorMessage { get; set; }
        public string TokenStatus { get; set; }
    }
}
