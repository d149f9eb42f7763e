using SolbeLix.POSPinlessDebit.POSPinlessDebitRequest;
using SolbeLix.POSPreAuthorize.POSPreAuthorizeRequest;
using SolbeLix.POSPreAuthorize.POSPreAuthorizeResponse;
using SolbeLix.PreAuthorize;
using log4net;

namespace SolbeLix.POSPreAuthorize
{
    namespace POSPreAuthorizeRequest
    {
        /// <summary>
        /// Base class that contains fields in a POSPreAuthorize request.
        /// </summary>
        public class POSPreAuthorizeRequest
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
            /// Amount and TranFee are separate ints with no fractional part. Both default to 0 when
            /// unset.
            /// </summary>
            public int Amount { get; set; }
            /// <summary>
            /// Fee charged for the transaction, kept apart from Amount.
            /// </summary>
            public int TranFee { get; set; }
            /// <summary>
            /// Expiration date as a plain string.
            /// </summary>
            public string ExpirationDate { get; set; }
            public string POSEntryMode { get; set; }
            /// <summary>
            /// Currency of Amount and TranFee.
            /// </summary>
            public string CurrencyCode { get; set; }
            /// <summary>
            /// Structured condition code from POSPinlessDebitRequest.
            /// </summary>
            public POSConditionCode POSConditionCode { get; set; }
            /// <summary>
            /// Terminal and merchant identifiers.
            /// </summary>
            public string TID { get; set; }
            public string MID { get; set; }
            /// <summary>
            /// Track data is named Track1Data and Track2Data here, but Track1 and Track2 in the
            /// reverse and refund requests.
            /// </summary>
            public string Track2Data { get; set; }
            public string Track1Data { get; set; }
            /// <summary>
            /// Card verification number as sent.
            /// </summary>
            public string CVN { get; set; }
            /// <summary>
            /// Uses SolbeLix.PreAuthorize.AVS. PinlessCredit declares a separate AVS type derived
            /// from SolbeLix.AVS, so the two are not interchangeable.
            /// </summary>
            public SolbeLix.PreAuthorize.AVS AVS { get; set; }
            /// <summary>
            /// Local date and time as two separate strings.
            /// </summary>
            public string LocalDate { get; set; }
            public string LocalTime { get; set; }
            /// <summary>
            /// Merchant details for this request.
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

    namespace POSPreAuthorizeResponse
    {
        /// <summary>
        /// Base class that contains attributes of the POSPreAuthorize response. ResponseCode and ErrorCode attributes shows the transaction outcome.
        /// </summary>
        public class POSPreAuthorizeResponse
        {
            /// <summary>
            /// TransactionId of the transaction attempted. Can be stored to be used in POSReverse, POSPreAuthorizeCapture and POSRefund transactions.
            /// </summary>
            public string ApprovalCode { get; set; }
            /// <summary>
            /// A decimal that defaults to 0 when absent. It can differ from the requested Amount.
            /// </summary>
            public decimal ApprovedAmount { get; set; }
            /// <summary>
            /// (blank for success)
            /// </summary>
            public string ResponseCode { get; set; }
            /// <summary>
            /// Network that processed the transaction.
            /// </summary>
            public string Network { get; set; }
            /// <summary>
            /// Results of CVN checks of credit card transactions.
            /// “M” – CVN Match
            /// “N” – CVN No Match
            /// “P” – Not Processed – Any time the CVN processing has been deferred. This includes the items noted below.
            /// “S” – Issuer indicates CVN not present.
            /// “U” – Card not certified – Issuer does not participate in CVN. Issuer is not registered with Visa to cover CVN operations.
            /// “Z” – Not supported – Merchant indicated CVN is not supported. Merchant’s acquirer does not process the response and/or does not support CVN.
            /// </summary>
            public string CVN { get; set; }
            /// <summary>
            /// Results of Address Verification service checks for credit card transactions.
            /// “X” – Exact AVS Match 9 digit zip. Address and 9 digit zip.
            /// “Y” – Exact AVS Match: Address and 5 digit zip
            /// “A” – Address match only
            /// “W” – 9 digit zip match only
            ///  “Z” – 5 digit zip match only
            /// "U" – No Match
            /// "R" – Retry (System unavailable or timed out)
            /// "E" – AVS unavailable, Error
            /// </summary>
            public string AVS { get; set; }
            /// <summary>
            /// Check this together with ResponseCode to learn the outcome.
            /// </summary>
            public string ErrorCode { get; set; }
            /// <summary>
            /// ErrorMessage of the transaction.
            /// </summary>
            public string ErrorMessage { get; set; }
            /// <summary>
            /// Keep this id for a later capture, void or reversal.
            /// </summary>
            public string TranId { get; set; }
        }
    }
}
