/*
 * Holds the response code, service code, POS entry mode and application expiration date for one
 * bit 63 table, together with a fixed table ID.
 */
using System;

namespace EMVRestaurant.TransactionEntities.Bit63_Tables
{
    public class TableEV
    {
        /// <summary>
        /// A const, so every instance reports the same table ID and TableID has no setter.
        /// </summary>
        private const String tblId = "|45|56";
        public String TableID
        {
            get { return tblId; }
        }

        /// <summary>
        /// Each backing field starts as an empty string, so reading before any set returns ""
        /// rather than null; the setters store whatever they are given, including null.
        /// </summary>
        private String defaultResponseCode = "";
        public String ResponseCode
        {
            get { return defaultResponseCode; }
            set { defaultResponseCode = value; }
        }

        private String defaultServiceCode = "";
        public String ServiceCode
        {
            get { return defaultServiceCode; }
            set { defaultServiceCode= value; }
        }

        private String defaultPOSEntryMode = "";
        public String POSEntryMode
        {
            get { return defaultPOSEntryMode; }
            set { defaultPOSEntryMode = value; }
        }

        private String defaultApplicationExpirationDate = "";
        public String ApplicationExpirationDate
        {
            get { return defaultApplicationExpirationDate; }
            set { defaultApplicationExpirationDate = value; }
        }

    }
}
