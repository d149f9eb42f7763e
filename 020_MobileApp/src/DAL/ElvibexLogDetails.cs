/*
 * Logs one API exchange: the app's request and response, the raw request and response of the
 * Elvibex call, the API name, and many separate message fields such as card number, processing
 * code, amount, trace number and chip data. Almost every field is a string.
 */
namespace MobileApp.DAL
{
    using System;

    public class ElvibexLogDetails
    {
        public long ID { get; set; }
        /// <summary>
        /// UserId is a string here, unlike the int user ids in the other records.
        /// </summary>
        public string UserId { get; set; }
        public string Message { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string ElvibexRequest { get; set; }
        public string ElvibexResponse { get; set; }
        public string API_Name { get; set; }
        /// <summary>
        /// DateTime holds text, so sorting or filtering by time needs parsing. Inside this class,
        /// the simple name DateTime refers to this property, not to System.DateTime.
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
        /// Transactionid and ID are the only numeric fields, and Transactionid is nullable.
        /// </summary>
        public Nullable<int> Transactionid { get; set; }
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
