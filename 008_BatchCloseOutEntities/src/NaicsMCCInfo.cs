/*
 * Pairs a NAICS code with an MCC code and their descriptions, adds industry keys and a format
 * code, and flags prohibited entries; IsProhibited reads false until set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class NaicsMCCInfo
    {
        public int Id { get; set; }
        public long NaicsCode { get; set; }
        public string NaicsDescription { get; set; }
        public long MCCCode { get; set; }
        public string MCCCodeDescription { get; set; }
        public Nullable<int> NaicsIndustryID { get; set; }
        public Nullable<int> IndustryID { get; set; }
        public string Formatcode { get; set; }
        public bool IsProhibited { get; set; }
    }
}
