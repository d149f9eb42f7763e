/*
 * Pairs an adjustment type Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix22AdjustmentType
    {
        public int Appendix22Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
