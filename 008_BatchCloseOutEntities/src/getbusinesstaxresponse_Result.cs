/*
 * Holds a card id and a set of tc-numbered strings; the numbering skips tc5 and tc9, so code that
 * walks tc0 to tc10 by name must skip those two.
 */
namespace BatchCloseOut.Entities
{
    public class GetBusinessTaxResponse_Result
    {
        public string EdnascoreCardId { get; set; }
        public string tc0 { get; set; }
        public string tc1 { get; set; }
        public string tc2 { get; set; }
        public string tc3 { get; set; }
        public string tc4 { get; set; }
        public string tc6 { get; set; }
        public string tc7 { get; set; }
        public string tc8 { get; set; }
        public string tc10 { get; set; }

    }
}
