/*
 * Stores one host response for a transaction: response type, processing code, amount, trace and
 * reference numbers, authorization and response codes, terminal, EMV and ICC data, and request and
 * response text.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    public partial class ElvibexTransactionResponse
    {
        public int ID { get; set; }
        /// <summary>
        /// A non-nullable int that reads 0 when unset; this class has no navigation property to an
        /// ElvibexTransactionInfo, so matching rows is done by value.
        /// </summary>
        public int TransactionID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
        public string TransmissionDateTime { get; set; }
        /// <summary>
        /// Stored as text here but as int on ElvibexTransactionInfo, so joining the two needs a
        /// conversion.
        /// </summary>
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
        public string Amextransactionid { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ICCData { get; set; }
        public string ActionCode { get; set; }
        public string EMVData { get; set; }
        /// <summary>
        /// ElvibexRequest and ElvibexResponse hold request and response text alongside the separate
        /// fields above; nothing here keeps the two in step.
        /// </summary>
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
        public string CID { get; set; }
        public string NationalUseData { get; set; }
    }
}
