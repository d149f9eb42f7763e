/*
 * Maps one NAICS code to one MCC code, with descriptions and optional industry ids. IsProhibited
 * defaults to false, so a row counts as prohibited only once the flag is set.
 */
namespace BatchCloseOut.Entities {
    public class ElvibexOptBlueNaicsMapping
    {
        public int Id { get; set; }
        public long NaicsCode { get; set; }
        public string NaicsDescription { get; set; }
        public long MCCCode { get; set; }
        public string MCCCodeDescription { get; set; }
        public int? NaicsIndustryID { get; set; }
        public int? IndustryID { get; set; }
        public string Formatcode { get; set; }
        public bool IsProhibited { get; set; }
        public int? USIndustryId { get; set; }

    }
}
