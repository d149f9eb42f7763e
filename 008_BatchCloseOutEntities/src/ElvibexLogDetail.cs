/*
 * Logs one request and response exchange. It keeps the caller's request and response, the
 * processor-side request and response, the API name and a message. It also breaks out individual
 * message fields such as card number, processing code, amount, trace and dates. Chip card values
 * are stored too, including the cryptogram, counters and terminal verification results.
 */
namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold the Elvibex log details.
    /// </summary>
    public class ElvibexLogDetail
    {
        public long ID { get; set; }

        public string UserId { get; set; }

        public string Message { get; set; }

        public string Request { get; set; }

        public string Response { get; set; }

        public string ElvibexRequest { get; set; }

        public string ElvibexResponse { get; set; }

        public string API_Name { get; set; }

        /// <summary>
        /// Held as text, so the time is stored in whatever format the writer used and is not
        /// checked as a date.
        /// </summary>
        public string DateTime { get; set; }

        public string Posdata { get; set; }

        public string MessageTypeIdentifier { get; set; }

        public string CardNumber { get; set; }

        public string ProcessingCode { get; set; }

        public string TransactionAmount { get; set; }

        public string Systemtrace { get; set; }

        public string DateTimeLocalTransactions { get; set; }

        public string DateEffective { get; set; }

        public string DateExpiration { get; set; }

        public string MessageReasonCode { get; set; }

        public string PrivateUseData2 { get; set; }

        public string CID { get; set; }

        public string CountryCode { get; set; }

        public string Acquiringinstitutionidentificationcode { get; set; }

        public string AdditionalDataNational { get; set; }

        public string ApprovalCodeLength { get; set; }

        public string TransactionMedia { get; set; }

        /// <summary>
        /// The only numeric field besides ID, and nullable, so a log row can exist without a linked
        /// transaction id.
        /// </summary>
        public int? Transactionid { get; set; }

        public string AmountAuthorized { get; set; }

        public string AppCryptogram { get; set; }

        public string AppPanSequenceNumber { get; set; }

        public string AppInterchangeProfile { get; set; }

        public string AppTransactionCounter { get; set; }

        public string CryptogramInformationData { get; set; }

        public string IssuerAppData { get; set; }

        public string TerminalVerificationResults { get; set; }

        public string TransactionType { get; set; }

        public string UnpredictableNumber { get; set; }
    }
}
