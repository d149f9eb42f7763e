/*
 * Holds card details as plain strings: card number, product and indicator details, debit network
 * and PIN-less indicators, and bank name. Every property is null until it is set.
 */
using EMVTalrivik.Entities;
using EMVTalrivik.TransactionEntities.Bit63_Tables;
using log4net;
using System.Data.SqlClient;

namespace EMVTalrivik.TransactionEntities.Request_Response
{
  public   class GlobalBinResponse
    {
        public string detailCardproduct { get; set; }
        public string detailCardIndicator { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Stored separately from PINlessIndicator; setting one does not change the other.
        /// </summary>
        public string debitNetworkPinlessIndicator { get; set; }
        public string DebitNetworkIndicator { get; set; }
        public string PINlessIndicator { get; set; }
        public string BankName { get; set; }

    }

}
