/*
 * Records one log entry: a card number, an authorization request id with its JSON request and
 * response, a validation request id with its JSON pair, result codes, a version and a creation
 * date.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CyberSourceLog
    {
        public int LogID { get; set; }
        public string TestCaseNo { get; set; }
        public string CardNumber { get; set; }
        public string AuthRequestID { get; set; }
        public string AutJsonRequest { get; set; }
        public string AutJsonResponse { get; set; }
        public string CheckCode { get; set; }
        public string ValRequestId { get; set; }
        public string ValJsonRequest { get; set; }
        public string ValJsonResponse { get; set; }
        public string ValidationCode { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// TrnLogId is an optional integer link to another log record. JWTContainer and
        /// DJWTContainer are kept as plain strings.
        /// </summary>
        public Nullable<int> TrnLogId { get; set; }
        public string JWTContainer { get; set; }
        public string DJWTContainer { get; set; }
    }
}
