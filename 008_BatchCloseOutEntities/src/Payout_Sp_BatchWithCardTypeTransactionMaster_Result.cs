/*
 * Holds one transaction row of a batch listing with merchant, batch, transaction, card and invoice
 * details, all as public auto-properties.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_Sp_BatchWithCardTypeTransactionMaster_Result
    {
        public string MerchantID { get; set; }
        public string BatchNumber { get; set; }
        public string TransactionID { get; set; }
        /// <summary>
        /// Date and amount are strings, so sorting or summing them needs parsing first; compared as
        /// text, 10.00 sorts before 9.00.
        /// </summary>
        public string TransactionDate { get; set; }
        public string TransactionAmount { get; set; }
        public string AuthorizationCode { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string Keyed { get; set; }
        public string InvoiceNumber { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// MasterCard is the only numeric member, a nullable decimal.
        /// </summary>
        public Nullable<decimal> MasterCard { get; set; }
    }
}
