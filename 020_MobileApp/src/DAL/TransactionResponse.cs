/*
 * Stores one response message linked to a transaction, with processing, trace, reference, auth and
 * response codes, several raw data strings, and request and response text. Most fields are
 * strings, so numeric codes and dates keep whatever text they were given. TransactionID holds an
 * int and TransactionInfo holds the related object, whose TransactionResponse collection takes
 * instances of this class.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class TransactionResponse
    {
        public int ID { get; set; }
        public int TransactionID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        /// <summary>
        /// TransmissionDateTime, TimeLocalTransmission and DateLocalTransmission are strings, while
        /// TransactionDateTime below is a nullable DateTime; nothing here keeps them consistent.
        /// </summary>
        public string TransmissionDateTime { get; set; }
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
    
        public virtual TransactionInfo TransactionInfo { get; set; }
    }
}
