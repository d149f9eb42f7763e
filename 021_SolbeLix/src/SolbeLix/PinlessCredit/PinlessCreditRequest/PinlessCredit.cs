using log4net;
using SolbeLix.PinlessCredit.PinlessCreditRequest;

namespace SolbeLix.PinlessCredit.PinlessCreditRequest
{
    /// <summary>
    /// Adds nothing to SolbeLix.AVS. It exists as its own type in this namespace.
    /// </summary>
    public class AVS : SolbeLix.AVS { }
    /// <summary>
    /// Sender, receiver and wallet details for a credit request.
    /// </summary>
    public class ExtendedData
    {
        public SenderInfo SenderInfo { get; set; }
        public Receiverinfo Receiverinfo { get; set; }
        /// <summary>
        /// Empty class. It carries no fields.
        /// </summary>
        public WalletDetails WalletDetails { get; set; }
    }
    /// <summary>
    /// Has no members.
    /// </summary>
    public class WalletDetails
    {
    }
}
