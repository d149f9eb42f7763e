/*
 * Holds a single int id and username pair, with no behavior.
 */
namespace BatchCloseOut.Entities
{
    public partial class Unicenta
    {
        public int id { get; set; }
        public string username { get; set; }
    }
}
