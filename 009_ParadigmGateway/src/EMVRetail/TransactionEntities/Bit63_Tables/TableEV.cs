/*
 * Holds a fixed table identifier and four settable string values; each value starts as an empty
 * string and is stored and returned exactly as given, with no parsing or validation.
 */
namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class TableEV
    {
        /// <summary>
        /// Shared by every instance and exposed only through the read-only TableID property.
        /// </summary>
        const string tblId = "|45|56";

        public string TableID { get { return tblId; } }

        string defaultResponseCode = "";
        public string ResponseCode
        {
            get { return defaultResponseCode; }
            // Setters accept any string, including null, so readers cannot assume a non-null value
            // once one has been assigned.
            set { defaultResponseCode = value; }
        }

        string defaultServiceCode = "";
        public string ServiceCode
        {
            get { return defaultServiceCode; }
            set { defaultServiceCode = value; }
        }

        string defaultPOSEntryMode = "";
        public string POSEntryMode
        {
            get { return defaultPOSEntryMode; }
            set { defaultPOSEntryMode = value; }
        }

        string defaultApplicationExpirationDate = "";
        public string ApplicationExpirationDate
        {
            get { return defaultApplicationExpirationDate; }
            set { defaultApplicationExpirationDate = value; }
        }
    }
}
