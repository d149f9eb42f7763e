/*
 * Pairs a partial authorization Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix11PartialAuthorization
    {
        public int Appendix11Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
