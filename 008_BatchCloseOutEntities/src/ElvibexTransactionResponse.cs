/*
 * Holds one reply for a transaction: amount, trace and reference numbers, auth, response and
 * action codes, chip data, and the request and response text. Only ID, TransactionID and
 * AmountOfTransaction are not strings. There is no navigation property, so reaching the
 * transaction takes a separate lookup.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ElvibexTransactionResponse
    {
        public int ID { get; set; }
        /// <summary>
        /// Links to ElvibexTransactionInfo by TransactionID.
        /// </summary>
        public int TransactionID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// AmountOfTransaction is a nullable double, the same type as TransactionAmount on
        /// ElvibexTransactionInfo.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public string TransmissionDateTime { get; set; }
        public string SystemTrace { get; set; }
        public string AccquiringId { get; set; }
        public string RetrievalRefNo { get; set; }
        public string AuthCode { get; set; }
        public string ResponseCode { get; set; }
        public string TerminalId { get; set; }
        public string AltMerchantNameLocation { get; set; }
        public string AVSResponse { get; set; }
        public string TimeLocalTransmission { get; set; }
        public string DateLocalTransmission { get; set; }
        public string MessageTypeID { get; set; }
        /// <summary>
        /// Amextransactionid is one more transaction id string, beside ElvibexTranscionId and
        /// ElvibexTransactionId on other classes, and nothing here links them.
        /// </summary>
        public string Amextransactionid { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ICCData { get; set; }
        public string ActionCode { get; set; }
        public string EMVData { get; set; }
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
        public string CID { get; set; }
        public string NationalUseData { get; set; }
    }
}
