/*
 * Carries one result row that joins hierarchy, location, terminal and batch identifiers to a
 * single transaction's details and a nullable total.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CreaditRatioAndTransactionInfoResult_Result
    {
        public string HierarchyID { get; set; }
        /// <summary>
        /// LocationDBAName is typed as a nullable double, not text, while the transaction date,
        /// amount and amount sign are all kept as separate strings.
        /// </summary>
        public Nullable<double> LocationDBAName { get; set; }
        public string LocationID { get; set; }
        public string TransactionDate { get; set; }
        public string TerminalID { get; set; }
        public string AuthorizationCode { get; set; }
        public string TransactionAmount { get; set; }
        public string TransactionAmountSign { get; set; }
        public string TransactionID { get; set; }
        public string BatchNumber { get; set; }
        public Nullable<double> total { get; set; }
    }
}
