/*
 * Pairs a transaction mode Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix13TransactionMode
    {
        public int Appendix13Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
