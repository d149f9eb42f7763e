/*
 * Pairs a hierarchy level Code string with its text Description.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix1HierarchyLevels
    {
        public int Appendix1Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
