/*
 * Logs one service run: process id, merchant and transaction ids, service name, start and stop
 * times, totals, status, error details, scheduled time, log path and an acceptance value.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexServiceLog
    {
        public int Id { get; set; }
        public Nullable<int> ElvibexProcessId { get; set; }
        public string MerchantId { get; set; }
        public string TracsactionId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ServiceName { get; set; }
        /// <summary>
        /// Start and stop times, totals and isAcceptedbyElvibex are all strings, so working out a
        /// duration, a sum or a true/false test needs parsing first.
        /// </summary>
        public string Starttime { get; set; }
        public string Stoptime { get; set; }
        public string TotalTransaction { get; set; }
        public string TotalTransactionAmount { get; set; }
        public string ServiceStatus { get; set; }
        public string ServiceErrorSide { get; set; }
        public string serviceError { get; set; }
        public string ServiceCode { get; set; }
        public string ServiceStatusMessage { get; set; }
        public string ServiceScheduledTime { get; set; }
        public string ServiceLogPath { get; set; }
        public string ElvibexErrorCode { get; set; }
        public string isAcceptedbyElvibex { get; set; }
    }
}
