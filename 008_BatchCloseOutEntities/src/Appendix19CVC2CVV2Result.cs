/*
 * Pairs a CVC2/CVV2 result Code with its Description under AppendiId.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix19CVC2CVV2Result
    {
        public int AppendiId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
