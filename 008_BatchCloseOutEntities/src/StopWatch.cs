/*
 * Flat record for one row carrying merchant hierarchy, transaction, card, batch and stop fields
 * such as StopDate and StopReason. Apart from Id and CreatedOn, every field is a string, including
 * amounts and dates. The class does no parsing or checking, so any format rules live wherever the
 * strings are filled or read.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class StopWatch
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string ClientNumber { get; set; }
        public string LoadDate { get; set; }
        public string WorkStatus { get; set; }
        public string TransactionType { get; set; }
        public string TransactionCurrencyCode { get; set; }
        public string TransactionSign { get; set; }
        /// <summary>
        /// TransactionAmount is text. A caller that needs arithmetic must parse it and handle a
        /// null or non-numeric value itself.
        /// </summary>
        public string TransactionAmount { get; set; }
        public string CardType { get; set; }
        public string CardholderNumber { get; set; }
        public string AuthorizationCode { get; set; }
        public string MerchantTransactionReferenceNumber { get; set; }
        public string BatchNumber { get; set; }
        public string StopWatchTransactionID { get; set; }
        public string SlipNumber { get; set; }
        public string StopDate { get; set; }
        public string UpdatedDate { get; set; }
        public string StopReason { get; set; }
        public string Filler { get; set; }
        /// <summary>
        /// CreatedOn is the only real date here. LoadDate, StopDate and UpdatedDate stay as
        /// unparsed strings.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
