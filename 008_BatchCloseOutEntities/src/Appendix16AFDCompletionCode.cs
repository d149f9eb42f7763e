/*
 * Pairs an AFD completion Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix16AFDCompletionCode
    {
        public int Appendix16Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
