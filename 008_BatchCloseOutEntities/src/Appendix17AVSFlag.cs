/*
 * Pairs an AVS flag Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix17AVSFlag
    {
        public int Appendix17Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
