/*
 * Holds one entry-mode row with a key, a code and a description, and keeps the card-present marker
 * as a string rather than a bool.
 */
namespace BatchCloseOut.Entities
{
    public partial class Appendix7EntryMode
    {
        public int Appendix7Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string IsCardPresent { get; set; }
    }
}
