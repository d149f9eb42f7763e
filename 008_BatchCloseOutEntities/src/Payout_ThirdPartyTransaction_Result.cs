/*
 * Holds one third-party transaction row of date, payment mode and amount, all kept as strings.
 */
namespace BatchCloseOut.Entities
{
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_ThirdPartyTransaction_Result
    {
        public string Date { get; set; }
        public string Payment_Mode { get; set; }
        public string Amount { get; set; }
    }
}
