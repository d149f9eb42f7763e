using SolbeLix.POSCardlessReverse;
using log4net;

namespace SolbeLix.POSCardlessReverse
{
    /// <summary>
    /// Base class that contains fields in a POSCardlessReverse request.
    /// </summary>
    public class POSCardlessReverseRequest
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
        /// species whether to retrieve a previous transaction using TranId
        /// </summary>
        public string OriginalReferenceKey { get; set; }
        /// <summary>
        /// Free-form custom values.
        /// </summary>
        public string Custom1 { get; set; }
        public string Custom12 { get; set; }
        /// <summary>
        /// SignatureHash is computed using the private key acquired in the credentials
        /// </summary>
        public string SignatureHash { get; set; }
    }

    /// <summary>
    /// A base class that contains attributes of the POSCardlessReverse response. ErrorCode attribute shows the transaction outcome.
    /// </summary>
    public class POSCardlessReverseResponse
    {
        /// <summary>
        /// Check this for the reversal outcome. This class has no ResponseCode.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        /// <summary>
        /// Transaction id of this reversal.
        /// </summary>
        public string TranId { get; set; }
        /// <summary>
        /// Network that handled the reversal.
        /// </summary>
        public string Network { get; set; }
        /// <summary>
        /// This is POSCardlessReverse.NetworkResponseData, which is a different type from the one
        /// in POSCardlessDebit and has other fields.
        /// </summary>
        public NetworkResponseData NetworkResponseData { get; set; }
    }
}
