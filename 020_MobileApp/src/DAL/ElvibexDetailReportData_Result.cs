/*
 * Holds one row of a detail report result: trace number, approval message, time, type, payment
 * mode, card data and amounts.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ElvibexDetailReportData_Result
    {
        public int SystemTrace { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Both amounts are nullable doubles, so null means no value rather than zero.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public Nullable<double> Total { get; set; }
    }
}
