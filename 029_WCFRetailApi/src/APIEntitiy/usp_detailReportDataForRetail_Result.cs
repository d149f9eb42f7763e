/*
 * Plain record for one retail report line: trace number, approval or decline message, timestamp,
 * transaction type, payment mode, card issuer and number, and an amount and total.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class usp_detailReportDataForRetail_Result
    {
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Both amounts are nullable double, so sums must decide how to treat null.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
