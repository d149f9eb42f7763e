/*
 * Exposes only a fixed, read-only table ID and carries no other fields.
 */
namespace PelbeTo.Entities
{
    public class TableMC
    {
        private const string tblID = "|4D|43";

        public string TableID
        {
            get
            {
                return tblID;
            }
        }
    }
}
