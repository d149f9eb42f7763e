/*
 * Holds four string values, Retun and three tiers. Payout_GetAvgTier_Result has exactly the same
 * shape.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_GetAvgTierELVIBEX_Result
    {
        public string Retun { get; set; }
        public string Tier1 { get; set; }
        public string Tier2 { get; set; }
        public string Tier3 { get; set; }
    }
}
