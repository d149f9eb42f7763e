using SolbeLix.POSPinlessDebit.POSPinlessDebitRequest;

namespace SolbeLix.POSRefund
{
    namespace POSRefundRequest
    {
        /// <summary>
        /// Base class that contains fields in a POSRefund request.
        /// </summary>
        public class POSRefundRequest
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
            /// Id of the earlier transaction being refunded.
            /// </summary>
            public string TranId { get; set; }
            /// <summary>
            /// Optional card details sent along with TranId.
            /// </summary>
            public CardNumberInfo CardNumberInfo { get; set; }
            /// <summary>
            /// Amount is an int with no fractional part. It defaults to 0 if not set.
            /// </summary>
            public int Amount { get; set; }
            /// <summary>
            /// Expiration date as a plain string.
            /// </summary>
            public string ExpirationDate { get; set; }
            public string POSEntryMode { get; set; }
            /// <summary>
            /// Structured condition code from POSPinlessDebitRequest.
            /// </summary>
            public POSConditionCode POSConditionCode { get; set; }
            /// <summary>
            /// Terminal and merchant identifiers.
            /// </summary>
            public string TID { get; set; }
            public string MID { get; set; }
            public string Track2 { get; set; }
            public string Track1 { get; set; }
            /// <summary>
            /// Local date and time as two separate strings.
            /// </summary>
            public string LocalDate { get; set; }
            public string LocalTime { get; set; }
            public string Custom1 { get; set; }
            public string Custom2 { get; set; }
            /// <summary>
            /// Merchant details for this refund.
            /// </summary>
            public MerchantDetails MerchantDetails { get; set; }
            /// <summary>
            /// SignatureHash is computed using the private key acquired in the credentials
            /// </summary>
            public string SignatureHash { get; set; }
        }

    }

    namespace POSRefundResponse
    {
        /// <summary>
        /// Base class that contains attributes of the POSRefund response.
        /// </summary>
        public class POSRefundResponse : POSReverse.POSReverseResponse.POSReverseResponse
        {
            /// <summary>
            /// TransactionId of the transaction attempted. Can be stored to be used in POSReverse, POSPreAuthorizeCapture and POSRefund transactions.
            /// </summary>
            public string ApprovalCode { get; set; }

        }
    }
}
