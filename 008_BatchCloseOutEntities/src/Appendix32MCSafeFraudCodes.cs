/*
 * Pairs a fraud Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix32MCSafeFraudCodes
    {
        public int Appendix32Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
