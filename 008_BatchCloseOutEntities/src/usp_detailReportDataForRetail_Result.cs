/*
 * Holds one line of a retail detail report: trace number, approval message, time, type, payment
 * mode, card issuer and number, and amounts. AmountOfTransaction and Total stay null rather than 0
 * when absent.
 */
namespace BatchCloseOut.Entities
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
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
