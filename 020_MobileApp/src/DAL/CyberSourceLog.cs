/*
 * Logs one CyberSource exchange: the test case and card used, the auth and validation request ids
 * with their JSON request and response text, result codes, a version and JWT containers.
 */
namespace MobileApp.DAL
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
        /// TrnLogId is nullable, so a log row can exist without it.
        /// </summary>
        public Nullable<int> TrnLogId { get; set; }
        public string JWTContainer { get; set; }
        public string DJWTContainer { get; set; }
    }
}
