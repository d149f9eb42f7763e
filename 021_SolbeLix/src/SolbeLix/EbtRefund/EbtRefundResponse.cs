using SolbeLix.EbtReverse;
using log4net;

namespace SolbeLix.EbtRefund
{
    /// <summary>
    /// Base class that contains attributes of the EbtRefund response. ErrorCode attribute shows the transaction outcome.
    /// </summary>
    public class EbtRefundResponse : EbtReverse.EbtReverseResponse
    {
        /// <summary>
        /// Adds ApprovalCode to the inherited reversal fields, which include both balances.
        /// </summary>
        public string ApprovalCode { get; set; }
    }
}
