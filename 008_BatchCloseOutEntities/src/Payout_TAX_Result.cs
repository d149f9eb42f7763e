/*
 * Holds one tax row of month, description and total, all as strings.
 */
namespace BatchCloseOut.Entities
{
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_TAX_Result
    {
        public string Month { get; set; }
        public string Description { get; set; }
        public string Total { get; set; }
    }
}
