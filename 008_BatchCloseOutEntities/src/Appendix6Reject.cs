/*
 * Holds one reject entry as an integer key with a code and its description.
 */
namespace BatchCloseOut.Entities
{
    public partial class Appendix6Reject
    {
        public int Appendix6Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
