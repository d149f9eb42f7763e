/*
 * Pairs a dispute type Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix26DisputeType
    {
        public int Appendix26Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
