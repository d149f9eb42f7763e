/*
 * Pairs an adjustment Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix21AdjustmentCode
    {
        public int Appendix21Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
