/*
 * Holds five rate tiers for one Industry and Region. Each tier has a string range, a nullable
 * double rate and a nullable double amount.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class ELVIBEX_TierRate
    {
        public int ID { get; set; }
        public Nullable<int> Industry { get; set; }
        /// <summary>
        /// The tier ranges are strings, so choosing the tier for a value means parsing the range
        /// text first. The properties for tiers 4 and 5 are declared after those for tiers 1 to 3,
        /// which has no effect on how they are used.
        /// </summary>
        public string Tier1Range { get; set; }
        public string Tier2Range { get; set; }
        public string Tier3Range { get; set; }
        public Nullable<double> Tier1 { get; set; }
        public Nullable<double> Tier2 { get; set; }
        public Nullable<double> Tier3 { get; set; }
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
