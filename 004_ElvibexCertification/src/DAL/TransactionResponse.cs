/*
 * Entity for one processor response, read and written through the context's TransactionResponse
 * set. TransactionID is nullable, so a response row can be saved without a transaction number.
 * Most fields, including TransmissionDateTime and SystemTrace, are plain strings, while
 * TransactionDateTime is typed. Names such as POSConditionCosde and AccquiringId must keep their
 * spelling to match the model.
 */
namespace ElvibexCertification.DAL
{
    using System;

    public partial class TransactionResponse
    {
        public int ID { get; set; }

        public Nullable<int> TransactionID { get; set; }

        public string ResponseType { get; set; }

        public string ProcessingCode { get; set; }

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

        /// <summary>
        /// Bit62 and Bit63 are plain strings, and this class imposes no structure on their content.
        /// </summary>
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
    }
}
