/*
 * Pairs a reject indicator Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix5RejectIndicator
    {
        public int Appendix5Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
