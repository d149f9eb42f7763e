using SolbeLix.POSPinlessDebit.POSPinlessDebitRequest;
using SolbeLix.POSPinlessDebit.POSPinlessDebitResponse;
using SolbeLix.POSPreAuthCapture.POSPreAuthCaptureRequest;
using SolbeLix.POSPreAuthCapture.POSPreAuthCaptureResponse;
using System.Net;
using log4net;

namespace SolbeLix.POSPreAuthCapture
{
    namespace POSPreAuthCaptureRequest
    {
        /// <summary>
        /// Base class that contains fields in a POSPreAuthCapture request.
        /// </summary>
        public class POSPreAuthCaptureRequest
        {
            /// <summary>
            /// Credentials whose key also signs SignatureHash.
            /// </summary>
            public Credentials Credentials { get; set; }
            /// <summary>
            /// TransactionId refers to the transaction want to capture.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// species whether to retrieve a previous transaction using TranId
            /// </summary>
            public string ReferenceKey { get; set; }
            /// <summary>
            /// The amount to capture, as an int with no fraction. It defaults to 0 when unset.
            /// </summary>
            public int Amount { get; set; }
            /// <summary>
            /// Fee charged, kept apart from Amount.
            /// </summary>
            public int TranFee { get; set; }
            /// <summary>
            /// Entry mode as a string code.
            /// </summary>
            public string POSEntryMode { get; set; }
            /// <summary>
            /// Currency of Amount and TranFee.
            /// </summary>
            public string CurrencyCode { get; set; }
            /// <summary>
            /// Local date and time as two separate strings.
            /// </summary>
            public string LocalDate { get; set; }
            public string LocalTime { get; set; }
            /// <summary>
            /// Merchant details for this capture.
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

    namespace POSPreAuthCaptureResponse
    {
        /// <summary>
        /// Base class that contains attributes of the POSPreAuthCapture response. Error code shows the transaction outcome.
        /// </summary>
        public class POSPreAuthCaptureResponse
        {
            /// <summary>
            /// ApprovalCode of Pre-Authorization which was captured.
            /// </summary>
            public string ApprovalCode { get; set; }
            /// <summary>
            /// Check this together with ResponseCode to learn the capture outcome.
            /// </summary>
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Transaction id of this capture.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// Response code from the gateway.
            /// </summary>
            public string ResponseCode { get; set; }
        }
    }
}
