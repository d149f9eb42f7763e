/*
 * Holds up to five rate tiers for an industry and region. Each tier has a range stored as text, a
 * rate (TierN) and an amount (TierNAmount), all nullable.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ELVIBEX_TierRate
    {
        public int ID { get; set; }
        public Nullable<int> Industry { get; set; }
        /// <summary>
        /// Ranges are text, so finding which tier an amount falls in means parsing them; nothing in
        /// this class fixes their format.
        /// </summary>
        public string Tier1Range { get; set; }
        public string Tier2Range { get; set; }
        public string Tier3Range { get; set; }
        public Nullable<double> Tier1 { get; set; }
        public Nullable<double> Tier2 { get; set; }
        public Nullable<double> Tier3 { get; set; }
        /// <summary>
        /// The Tier4 and Tier5 fields come after Tier3's rate rather than in tier order, so refer
        /// to them by name, not by position.
        /// </summary>
        public string Tier4Range { get; set; }
        public string Tier5Range { get; set; }
        public Nullable<double> Tier4 { get; set; }
        public Nullable<double> Tier5 { get; set; }
        public Nullable<double> Tier1Amount { get; set; }
        public Nullable<double> Tier2Amount { get; set; }
        public Nullable<double> Tier3Amount { get; set; }
        public Nullable<double> Tier4Amount { get; set; }
        public Nullable<double> Tier5Amount { get; set; }
        public string Region { get; set; }
    }
}
