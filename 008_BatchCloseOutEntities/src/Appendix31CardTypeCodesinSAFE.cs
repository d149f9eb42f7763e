/*
 * Holds a card type Code with its CardFamily and Description, so codes can be grouped by family.
 */
namespace BatchCloseOut.Entities
{
    public class Appendix31CardTypeCodesinSAFE
    {
        public int Appendix31Id { get; set; }
        public string Code { get; set; }
        public string CardFamily { get; set; }
        public string Description { get; set; }
    }
}
