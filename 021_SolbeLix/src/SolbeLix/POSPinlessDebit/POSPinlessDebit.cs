using SolbeLix.POSPinlessDebit.POSPinlessDebitRequest;
using SolbeLix.POSPinlessDebit.POSPinlessDebitResponse;
using log4net;

namespace SolbeLix.POSPinlessDebit
{
    /// <summary>
    /// Base class that contains fields in a debit transaction request.
    /// </summary>
    namespace POSPinlessDebitRequest
    {
        /// <summary>
        /// Terminal and presentation condition codes, shared by the reverse, refund and
        /// pre-authorize requests. All fields are string codes.
        /// </summary>
        public class POSConditionCode
        {
            /// <summary>
            /// Terminal class as a string code.
            /// </summary>
            public string TermClass { get; set; }
            public string PresentationType { get; set; }
            /// <summary>
            /// Security condition code as a string.
            /// </summary>
            public string SecConCode { get; set; }
            public string TermType { get; set; }
            public string TermInput { get; set; }
        }
        /// <summary>
        /// Debit request that carries card data directly, with no PIN field.
        /// </summary>
        public class POSPinlessDebitRequest
        {
            /// <summary>
            /// Credentials whose key also signs SignatureHash.
            /// </summary>
            public Credentials Credentials { get; set; }
            /// <summary>
            /// species whether to retrieve a previous transaction using TranId
            /// </summary>
            public string ReferenceKey { get; set; }
            /// <summary>
            /// Card details. Track1Data and Track2Data are other ways to supply the card.
            /// </summary>
            public CardNumberInfo CardNumberInfo { get; set; }
            /// <summary>
            /// Amount is an int with no fraction. It defaults to 0 when unset.
            /// </summary>
            public int Amount { get; set; }
            /// <summary>
            /// Expiration date as a plain string.
            /// </summary>
            public string ExpirationDate { get; set; }
            public string POSEntryMode { get; set; }
            /// <summary>
            /// Currency of Amount.
            /// </summary>
            public string CurrencyCode { get; set; }
            /// <summary>
            /// Structured condition code declared above.
            /// </summary>
            public POSConditionCode POSConditionCode { get; set; }
            /// <summary>
            /// Terminal and merchant identifiers.
            /// </summary>
            public string TID { get; set; }
            public string MID { get; set; }
            public string Track2Data { get; set; }
            public string Track1Data { get; set; }
            /// <summary>
            /// Card verification number as sent.
            /// </summary>
            public string CVN { get; set; }
            /// <summary>
            /// Local date and time as two separate strings.
            /// </summary>
            public string LocalDate { get; set; }
            public string LocalTime { get; set; }
            /// <summary>
            /// Merchant details for this debit.
            /// </summary>
            public MerchantDetails MerchantDetails { get; set; }
            /// <summary>
            /// Free-form custom values.
            /// </summary>
            public string Custom1 { get; set; }
            public string Custom2 { get; set; }
            /// <summary>
            /// SignatureHash is computed using the private key acquired in the credentials
            /// </summary>
            public string SignatureHash { get; set; }
        }

    }

    /// <summary>
    /// Base class that contains attributes of the debit transaction response. ResponseCode and ErrorCode attributes shows the transaction outcome.
    /// </summary>
    namespace POSPinlessDebitResponse
    {
        /// <summary>
        /// Result of a pinless debit. Every field is a string.
        /// </summary>
        public class POSPinlessDebitResponse
        {
            /// <summary>
            /// TransactionId of the transaction attempted. Can be stored to be used in POSReverse and POSRefund transactions.
            /// </summary>
            public string ApprovalCode { get; set; }
            /// <summary>
            /// Check this together with ResponseCode to learn the outcome.
            /// </summary>
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Keep this id for a later reverse or refund.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// CVN check result as returned.
            /// </summary>
            public string CVN { get; set; }
            /// <summary>
            /// A string here, unlike the decimal ApprovedAmount in the pre-authorize responses.
            /// </summary>
            public string ApprovedAmount { get; set; }
            /// <summary>
            /// Network that processed the debit.
            /// </summary>
            public string Network { get; set; }
            public string ResponseCode { get; set; }
            }
    }
}
