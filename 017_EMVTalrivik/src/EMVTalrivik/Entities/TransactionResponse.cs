/*
 * Reply data stored for one TransactionID: retrieval reference, amount, POS condition, auth, AVS
 * and response codes, Bit63 and EMV text, response type, trace and terminal id.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionResponse
    {
        public int ID { get; set; }
        public int TransactionID { get; set; }
        public string RetrievalRefNo { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public string POSConditionCosde { get; set; }
        public string AuthCode { get; set; }
        public string AVSResponse { get; set; }
        public string ResponseCode { get; set; }
        public string Bit63 { get; set; }
        public string EMVData { get; set; }
        public string ResponseType { get; set; }
        /// <summary>
        /// SystemTrace is text here but an int on TransactionInfo, so matching the two needs a
        /// parse or format step.
        /// </summary>
        public string SystemTrace { get; set; }
        public string TerminalId { get; set; }
    }
}
