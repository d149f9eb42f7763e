/*
 * Holds a Bit63 table with a constant TableID and four string fields: response code, service code,
 * POS entry mode and application expiration date.
 */
namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class TableEV
    {
        private const string tblId = "|45|56";
        public string TableID { get { return tblId; } }

        /// <summary>
        /// Each backing field starts as an empty string, so an unset value reads "" rather than
        /// null, though a setter can still store null.
        /// </summary>
        private string defaultResponseCode = "";
        public string ResponseCode { get { return defaultResponseCode; } set { defaultResponseCode = value; } }

        private string defaultServiceCode = "";
        public string ServiceCode { get { return defaultServiceCode; } set { defaultServiceCode = value; } }

        private string defaultPOSEntryMode = "";
        public string POSEntryMode { get { return defaultPOSEntryMode; } set { defaultPOSEntryMode = value; } }

        private string defaultApplicationExpirationDate = "";
        public string ApplicationExpirationDate { get { return defaultApplicationExpirationDate; } set { defaultApplicationExpirationDate = value; } }


    }
}
