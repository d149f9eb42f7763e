/*
 * Pairs a transaction source Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix14TransactionSource
    {
        public int Appendix14Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
