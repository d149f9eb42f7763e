/*
 * Asks for one user's transactions; FromDate and ToDate stay strings until
 * DALGetTransactionHistory parses them.
 */
namespace WCFRetailApi.TransactionEntities.Request_Response
{
    public class TransactionHistoryRequest
    {
        public int UserID { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
