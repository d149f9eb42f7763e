/*
 * Exposes only a fixed two-item table identifier and carries no data fields.
 */
namespace ParadigmGateway.Entities
{
    public class TableMC
    {
        #region identifier

        const string tblID = "|4D|43";

        public string TableID
        {
            get { return tblID; }
        }

        #endregion
    }
}
