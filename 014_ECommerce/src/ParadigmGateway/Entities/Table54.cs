/*
 * Holds a fixed table ID and one settable indicator that starts as "1".
 */
namespace ParadigmGateway.Entities
{
    public class Table54
    {
        private const string tblId = "|35|34";

        public string TableID { get { return tblId; } }

        private string defaultIndicator = "1";

        public string Indicator { get { return defaultIndicator; } set { defaultIndicator = value; } }
    }
}
