/*
 * Stores one response record for a transaction, with a back reference to the TransactionInfo it
 * belongs to. Its fields include the response type, processing and response codes, trace,
 * retrieval reference, auth code, terminal ID, EMV data and raw request and response text. Most
 * fields are strings, so values keep the text form they were stored in, and the class computes
 * nothing.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class TransactionResponse
    {
        public int ID { get; set; }
        public int TransactionID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public string TransmissionDateTime { get; set; }
        /// <summary>
        /// SystemTrace is a string here but an int on TransactionInfo, so matching the two needs a
        /// conversion; for example, int 42 turned into text gives "42", which does not equal a
        /// stored "000042".
        /// </summary>
        public string SystemTrace { get; set; }
        public string NetworkIntId { get; set; }
        public string POSConditionCosde { get; set; }
        public string AccquiringId { get; set; }
        public string RetrievalRefNo { get; set; }
        public string AuthCode { get; set; }
        public string ResponseCode { get; set; }
        public string TerminalId { get; set; }
        public string AltMerchantNameLocation { get; set; }
        public string AVSResponse { get; set; }
        public string TimeLocalTransmission { get; set; }
        public string DateLocalTransmission { get; set; }
        public string Bit62 { get; set; }
        public string Bit63 { get; set; }
        public string EMVData { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ActionCode { get; set; }
        public string MessageTypeID { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ElvibexResponse { get; set; }
        public string ElvibexRequest { get; set; }
        public string CID { get; set; }
        public string NationalUseData { get; set; }
    
        /// <summary>
        /// Setting TransactionID alone does not fill this reference; it stays null until assigned.
        /// </summary>
        public virtual TransactionInfo TransactionInfo { get; set; }
    }
}
