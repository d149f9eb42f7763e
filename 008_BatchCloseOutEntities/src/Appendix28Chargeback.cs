/*
 * Pairs a chargeback Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix28Chargeback
    {
        public int Appendix28Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
