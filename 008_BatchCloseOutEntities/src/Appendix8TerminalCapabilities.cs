/*
 * Holds one terminal-capabilities row as an integer key, a code and its description.
 */
namespace BatchCloseOut.Entities
{
    public partial class Appendix8TerminalCapabilities
    {
        public int Appendix8Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
