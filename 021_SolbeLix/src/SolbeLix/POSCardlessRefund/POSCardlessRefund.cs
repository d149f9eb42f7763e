using SolbeLix.POSCardlessRefund;
using log4net;

namespace SolbeLix.POSCardlessRefund
{
    /// <summary>
    /// Base class that contains fields in a POSCardlessRefund request.
    /// </summary>
    public class POSCardlessRefundRequest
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
        /// The amount to refund, as an int with no fraction. It defaults to 0 when unset.
        /// </summary>
        public int Amount { get; set; }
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
    /// Base class that contains attributes of the POSCardlessRefund response. ErrorCode attribute shows the transaction outcome.
    /// </summary>
    public class POSCardlessRefundResponse : POSCardlessReverse.POSCardlessReverseResponse
    {

    }
}
