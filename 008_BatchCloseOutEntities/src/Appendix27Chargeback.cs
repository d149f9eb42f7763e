/*
 * Pairs a chargeback Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix27Chargeback
    {
        public int Appendix27Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
