/*
 * Records one service run: name, start and stop times, totals, status, error fields, error code
 * and log path. Almost all of these are strings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexServiceLog
    {
        public int Id { get; set; }
        public Nullable<int> ElvibexProcessId { get; set; }
        public string MerchantId { get; set; }
        public string TracsactionId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ServiceName { get; set; }
        /// <summary>
        /// The start, stop and scheduled times, the totals and isAcceptedbyElvibex are all strings.
        /// Durations, sums and true/false checks must parse them first; only CreatedDate is typed
        /// as a DateTime.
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
