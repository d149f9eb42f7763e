using SolbeLix.POSPreAuthVoid.POSPreAuthVoidRequest;
using SolbeLix.POSPreAuthVoid.POSPreAuthVoidResponse;
using log4net;

namespace SolbeLix.POSPreAuthVoid
{
    namespace POSPreAuthVoidRequest
    {
        /// <summary>
        /// Base class that contains fields in a POSPreAuthVoid request.
        /// </summary>
        public class POSPreAuthVoidRequest
        {
            /// <summary>
            /// Credentials whose key also signs SignatureHash.
            /// </summary>
            public Credentials Credentials { get; set; }
            /// <summary>
            /// The void names the pre-authorization to cancel through OriginalData. It carries no
            /// amount.
            /// </summary>
            public OriginalData OriginalData { get; set; }
            /// <summary>
            /// species whether to retrieve a previous transaction using TranId
            /// </summary>
            public string ReferenceKey { get; set; }
            /// <summary>
            /// Entry mode as a string code.
            /// </summary>
            public string POSEntryMode { get; set; }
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

    namespace POSPreAuthVoidResponse
    {
        /// <summary>
        /// Base class that contains attributes of the POSPreAuthVoid response. ErrorCode shows the transaction outcome.
        /// </summary>
        public class POSPreAuthVoidResponse
        {
            /// <summary>
            /// The void outcome is carried here and in ResponseCode.
            /// </summary>
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Transaction id of this void.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// Response code from the gateway.
            /// </summary>
            public string ResponseCode { get; set; }
        }
    }
}
