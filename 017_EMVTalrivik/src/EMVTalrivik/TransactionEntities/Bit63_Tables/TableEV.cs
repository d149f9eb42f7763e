/*
 * Stores the values of one Bit63 table: a fixed table ID and four settable strings for response
 * code, service code, POS entry mode and application expiration date. The class holds values only
 * and does no formatting or parsing.
 */
namespace EMVTalrivik.TransactionEntities.Bit63_Tables
{
    using log4net;

    public class TableEV
    {
        private const string tblId = "|45|56";


       
        /// <summary>
        /// Has no setter and returns the constant, so every instance reports the same table ID.
        /// </summary>
        public string TableID
        {

            get
            {
                return tblId;
            }
        }
        /// <summary>
        /// Each backing field starts as an empty string, so getters return empty rather than null
        /// unless null is assigned.
        /// </summary>
        private string defaultResponseCode = "";
        public string ResponseCode
        {
            get { return defaultResponseCode; }
            set { defaultResponseCode = value; }
        }

        private string defaultServiceCode = "";
        public string ServiceCode
        {
            get { return defaultServiceCode; }
            set { defaultServiceCode = value; }
        }

        private string defaultPOSEntryMode = "";
        public string POSEntryMode
        {
            get { return defaultPOSEntryMode; }
            set { defaultPOSEntryMode = value; }
        }

        private string defaultApplicationExpirationDate = "";
        public string ApplicationExpirationDate
        {
            get { return defaultApplicationExpirationDate; }
            set { defaultApplicationExpirationDate = value; }
        }
        /// <summary>
        /// Leaves every field at its initializer value.
        /// </summary>
        public TableEV()
        {
        }

    }
}
