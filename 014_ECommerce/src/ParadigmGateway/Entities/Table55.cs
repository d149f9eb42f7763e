/*
 * Holds a fixed table ID and two settable values, a flag starting at "1" and an indicator starting
 * at "00".
 */
namespace ParadigmGateway.Entities
{
    public class Table55
    {
        private const string tblId = "|35|35";

        public string TableID { get { return tblId; } }

        private string defaultflag = "1";

        public string Flag { get { return defaultflag; } set { defaultflag = value; } }

        private string defaultIndicator = "00";

        public string Indicator { get { return defaultIndicator; } set { defaultIndicator = value; } }
    }
}
