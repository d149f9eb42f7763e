/*
 * Holds one row of claim details for a transaction: ids, merchant and terminal, total, type and
 * message, claim text and document path, credit date, chargeback amount and refund flag. The names
 * match properties on TransactionInfo, but nothing here links an instance to one.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class USPGetClaimdetails_Result
    {
        public int TransactionID { get; set; }
        public int UserID { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Total is a nullable double while ChargeBackAmount below is a nullable decimal, so
        /// comparing them needs an explicit cast.
        /// </summary>
        public Nullable<double> Total { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string FullClaimDetail { get; set; }
        public string FullClaimDescription { get; set; }
        public string TransactionClaimDocPath { get; set; }
        public Nullable<bool> IsClaim { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public Nullable<decimal> ChargeBackAmount { get; set; }
        public string ResonForPartialCredit { get; set; }
        public bool IsRefunded { get; set; }
    }
}
