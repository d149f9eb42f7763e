/*
 * Maps an invalid NAICS code to a valid one, with both stored as longs.
 */
namespace BatchCloseOut.Entities
{
    public class NaicsMapping
    {
        public int Id { get; set; }
        public long ProfitStarInvalidNaicsCode { get; set; }
        public long ProfitStarValidNaicsCode { get; set; }
    }
}
