/*
 * Matches NaicsMCCInfo and NaicsMCCInfo_Temp1 member for member. The three are unrelated types, so
 * a value of one can't be assigned to another without copying its fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class NaicsMCCInfo_temp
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
