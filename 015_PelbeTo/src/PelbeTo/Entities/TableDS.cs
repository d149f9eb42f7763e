/*
 * Exposes only a fixed, read-only table ID and carries no other data.
 */
namespace PelbeTo.Entities
{
    public class TableDS
    {
        private const string tblId = "|44|53";

        public string TableID { get { return tblId; } }
    }
}
