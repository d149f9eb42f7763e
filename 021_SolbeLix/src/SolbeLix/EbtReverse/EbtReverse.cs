using SolbeLix.EbtReverse;
using log4net;

namespace SolbeLix.EbtReverse
{  
    /// <summary>
    /// Base class that contains attributes of the EbtReverse response. ErrorCode attribute shows the transaction outcome.
    /// </summary>
    public class EbtReverseResponse
    {
        /// <summary>
        /// Check this together with ResponseCode to learn the outcome.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Cash and SNAP balances are separate ints, each with its own currency code. Both default
        /// to 0 when absent.
        /// </summary>
        public int RemainingBalanceCash { get; set; }
        /// <summary>
        /// Currency of the cash balance.
        /// </summary>
        public string CashCurrencyCode { get; set; }
        /// <summary>
        /// Remaining SNAP balance.
        /// </summary>
        public int RemainingBalanceSNAP { get; set; }
        /// <summary>
        /// Currency of the SNAP balance.
        /// </summary>
        public string SNAPCurrencyCode { get; set; }
        /// <summary>
        /// Transaction id of this reversal.
        /// </summary>
        public string TranId { get; set; }
        /// <summary>
        /// Response code from the gateway.
        /// </summary>
        public string ResponseCode { get; set; }
    }

    /// <summary>
    /// Merchant details declared in the EbtReverse namespace.
    /// </summary>
    public class MerchantDetails
    {
        /// <summary>
        /// Merchant name as a string.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Customer service phone number as a string.
        /// </summary>
        public string CustomerServiceNumber { get; set; }

    }
}
