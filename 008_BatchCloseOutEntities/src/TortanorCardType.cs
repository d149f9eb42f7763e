/*
 * Holds one card type name with an integer id; it has no logic.
 */
namespace BatchCloseOut.Entities
{
    public partial class TortanorCardType
    {
        public int id { get; set; }
        public string CardType { get; set; }
    }
}
