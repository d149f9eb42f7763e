/*
 * Pairs a transaction type Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix12TransactionType
    {
        public int Appendix12Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
