/*
 * Pairs a NAICS code with an MCC code, each stored as a long with its description, plus an
 * optional industry key.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class NaicsInfo
    {
        public int Id { get; set; }
        public long NaicsCode { get; set; }
        public string NaicsDescription { get; set; }
        public long MCCCode { get; set; }
        public string MCCCodeDescription { get; set; }
        public Nullable<int> NaicsIndustryID { get; set; }
    }
}
