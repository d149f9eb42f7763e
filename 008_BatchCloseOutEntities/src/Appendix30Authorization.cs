/*
 * Pairs an authorization Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix30Authorization
    {
        public int Appendix30Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
