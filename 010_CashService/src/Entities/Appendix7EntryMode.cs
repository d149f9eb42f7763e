/*
 * Holds one entry-mode record: id, code, description, and a card-present flag stored as text.
 */
namespace CashService.Entities
{
    public class Appendix7EntryMode
    {
        public int Appendix7Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string IsCardPresent { get; set; }
    }
}
