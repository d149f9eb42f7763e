using SolbeLix.POSPinlessDebit.POSPinlessDebitRequest;
using SolbeLix.POSReverse.POSReverseRequest;
using SolbeLix.POSReverse.POSReverseResponse;
using log4net;

namespace SolbeLix.POSReverse
{
    namespace POSReverseRequest
    {
        /// <summary>
        /// Base class that contains fields in a POSReverse request.
        /// </summary>
        public class POSReverseRequest
        {

            /// <summary>
            /// Credentials whose key also signs SignatureHash.
            /// </summary>
            public Credentials Credentials { get; set; }
            /// <summary>
            /// The reversal names its target through OriginalData, not through a TranId field.
            /// </summary>
            public OriginalData OriginalData { get; set; }
            /// <summary>
            /// species whether to retrieve a previous transaction using TranId
            /// </summary>
            public string ReferenceKey { get; set; }
            /// <summary>
            /// Card details for the reversal. CardNumberInfo, Track1 and Track2 are separate
            /// optional ways of supplying the card.
            /// </summary>
            public CardNumberInfo CardNumberInfo { get; set; }
            /// <summary>
            /// Expiration date as a plain string.
            /// </summary>
            public string ExpirationDate { get; set; }
            public string POSEntryMode { get; set; }
            /// <summary>
            /// A structured condition code, defined in POSPinlessDebitRequest.
            /// </summary>
            public POSConditionCode POSConditionCode { get; set; }
            /// <summary>
            /// Terminal and merchant identifiers as strings.
            /// </summary>
            public string TID { get; set; }
            public string MID { get; set; }
            public string Track2 { get; set; }
            public string Track1 { get; set; }
            /// <summary>
            /// Local date and time are sent as two separate strings.
            /// </summary>
            public string LocalDate { get; set; }
            public string LocalTime { get; set; }
            public string Custom1 { get; set; }
            public string Custom2 { get; set; }
            /// <summary>
            /// SignatureHash is computed using the private key acquired in the credentials
            /// </summary>
            public string SignatureHash { get; set; }
        }
    }

    namespace POSReverseResponse
    {
        /// <summary>
        /// Base class that contains attributes of the POSReverse response. ErrorCode attribute shows the transaction outcome.
        /// </summary>
        public class POSReverseResponse
        {
            /// <summary>
            /// The reversal outcome is carried here and in ResponseCode. POSRefundResponse inherits
            /// all four of these fields.
            /// </summary>
            public string ErrorCode { get; set; }
            public string ErrorMessage { get; set; }
            public string TranId { get; set; }
            public string ResponseCode { get; set; }
        }
    }
}
