/*
 * Pairs an interchange Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix25Interchange
    {
        public int Appendix25Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
