/*
 * Holds one response record tied to a transaction, mostly as strings, plus a reference to its
 * TransactionInfo. The class only stores these values and does no parsing or checking of them.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TransactionResponse
    {
        public int ID { get; set; }
        public int TransactionID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// This is a double rather than a decimal, so a value such as 0.1 is kept as the nearest
        /// binary fraction and may differ slightly once converted to decimal.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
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
    
        /// <summary>
        /// Virtual, so a derived class can override its accessors. Nothing in this class keeps it
        /// in step with TransactionID.
        /// </summary>
        public virtual TransactionInfo TransactionInfo { get; set; }
    }
}
