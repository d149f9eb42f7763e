/*
 * Holds a fixed table ID plus a presence indicator and a card code, each settable and starting
 * from a preset default; assigning null makes the getter return null.
 */
namespace ParadigmGateway.Entities
{
    public class Table49
    {
        private const string tblId = "|34|39"; 
        
        public string TableID { get { return tblId; } }

        private string defaultPresenceIndicator = "0";

        public string PresenceIndicator { get { return defaultPresenceIndicator; } set { defaultPresenceIndicator = value; } }

        private string defaultCardCode = "|20|20|20|20";

        public string CardCode { get { return defaultCardCode; } set { defaultCardCode = value; } }
    }
}
