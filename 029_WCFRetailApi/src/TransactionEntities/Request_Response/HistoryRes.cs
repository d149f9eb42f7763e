/*
 * Carries a list of transaction history entries together with a token status string.
 */
using System.Collections.Generic;

namespace WCFRetailApi.TransactionEntities.Request_Response
{
    public class HistoryRes
    {

        public List<TransactionHistoryResponse> History { get; set; }
        public string TokenStatus { get; set; }
    }
}
