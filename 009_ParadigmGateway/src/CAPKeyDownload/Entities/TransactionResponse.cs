/*
 * Holds the stored fields of one processor reply: trace number, processing and response codes,
 * amount, network, acquirer and terminal IDs, and transmission times, almost all as strings.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TransactionResponse
    {
        /// <summary>
        /// A string here, unlike the int SystemTrace of TransactionInfo that it pairs with through
        /// TransactionID.
        /// </summary>
        public string SystemTrace { get; set; }
        public int TransactionID { get; set; }
        public int ID { get; set; }
        public string ResponseType { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// The only numeric reply value, and nullable, so a reply with no amount stores null.
        /// </summary>
        public Nullable<double> AmountOfTransaction { get; set; }
        public string TransmissionDateTime { get; set; }
        public string NetworkIntId { get; set; }
        public string POSConditionCosde { get; set; }
        public string AccquiringId { get; set; }
        public string RetrievalRefNo { get; set; }
        public string AuthCode { get; set; }
        public string ResponseCode { get; set; }
        public string TerminalId { get; set; }
        public string AltMerchantNameLocation { get; set; }
        public string AVSResponse { get; set; }
        public string Bit63 { get; set; }
        public string TimeLocalTransmission { get; set; }
        public string DateLocalTransmission { get; set; }
    }
}
