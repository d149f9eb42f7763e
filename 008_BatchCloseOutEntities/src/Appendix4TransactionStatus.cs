/*
 * Pairs a transaction status Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix4TransactionStatus
    {
        public int Appendix4Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
