/*
 * Holds one interchange plan row that pairs a rate type and its description with a product code,
 * all as text.
 */
namespace BatchCloseOut.Entities
{
    public partial class Appendix9InterchangePlanCode
    {
        public int Appendix9Id { get; set; }
        public string InterchangeRateType { get; set; }
        public string InterchangeRateDesc { get; set; }
        public string ProductCode { get; set; }
    }
}
