using SolbeLix.POSCardlessDebit;
using log4net;

namespace SolbeLix.POSCardlessDebit
{
    /// <summary>
    /// Extra wallet-network fields for a cardless debit. All are optional strings.
    /// </summary>
    public class NetworkRequestData
    {
    /// <summary>
    /// Partner id sent with the request.
    /// </summary>
    public string AliPayPartnerId { get; set; }
    /// <summary>
    /// Webhook address sent with the request.
    /// </summary>
    public string WebHookURL { get; set; }
    /// <summary>
    /// Order title and order detail sent with the request.
    /// </summary>
    public string OrderTitle { get; set; }
    public string OrderDetail { get; set; }
    }


    /// <summary>
    /// The payment data is carried as strings, and PaymentDataType describes what PaymentData
    /// holds.
    /// </summary>
    public class PaymentInfo
    {
        /// <summary>
        /// Payment network as a string.
        /// </summary>
        public string PaymentNetwork { get; set; }
        public string PaymentDataType { get; set; }
        public string PaymentData { get; set; }
    }

    /// <summary>
    /// Base class that contains fields in a POSCardlessDebit request.
    /// </summary>
    public class POSCardlessDebitRequest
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
        /// Wallet payment data, supplied in place of card fields.
        /// </summary>
        public PaymentInfo PaymentInfo { get; set; }
        /// <summary>
        /// Amount is an int with no fraction. It defaults to 0 when unset.
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// Currency of Amount.
        /// </summary>
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Terminal and merchant identifiers.
        /// </summary>
        public string TID { get; set; }
        public string MID { get; set; }
        /// <summary>
        /// Optional data for the wallet network.
        /// </summary>
        public NetworkRequestData NetworkRequestData { get; set; }
        /// <summary>
        /// Local date and time as two separate strings.
        /// </summary>
        public string LocalDate { get; set; }
        public string LocalTime { get; set; }
        /// <summary>
        /// Merchant details for this payment.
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

    /// <summary>
    /// Base class that contains attributes of the POSCardlessDebit response. ErrorCode attribute shows the transaction outcome.
    /// </summary>
    public class POSCardlessDebitResponse
    {
        /// <summary>
        /// Check this together with ResponseCode to learn the outcome.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string ResponseCode { get; set; }
        /// <summary>
        /// Keep this id for a later cardless reverse or refund.
        /// </summary>
        public string TranId { get; set; }
        /// <summary>
        /// Approved amount as a string.
        /// </summary>
        public string ApprovedAmount { get; set; }
        /// <summary>
        /// Network that processed the payment.
        /// </summary>
        public string Network { get; set; }
        /// <summary>
        /// Response data from the wallet network. It may be null.
        /// </summary>
        public NetworkResponseData NetworkResponseData { get; set; }
    }
}
