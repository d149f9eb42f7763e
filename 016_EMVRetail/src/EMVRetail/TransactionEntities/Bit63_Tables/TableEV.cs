/*
 * Holds the EV table as a fixed pipe-prefixed table ID plus four settable text fields: response
 * code, service code, POS entry mode and application expiration date.
 */
using System;
using ParadigmGateway.Utility;

namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class TableEV
    {
        const string tblId = "|45|56";

        public String TableID { get { return tblId; } }
        /// <summary>
        /// Every field starts as an empty string, so an unset field reads as empty, not null,
        /// unless null is assigned.
        /// </summary>
        private string defaultResponseCode = "";
        public String ResponseCode { get { return defaultResponseCode; } set { defaultResponseCode = value; } }
        private string defaultServiceCode = "";
        public String ServiceCode { get { return defaultServiceCode; } set { defaultServiceCode = value; } }
        private string defaultPOSEntryMode = "";
        public String POSEntryMode { get { return defaultPOSEntryMode; } set { defaultPOSEntryMode = value; } }
        private string defaultApplicationExpirationDate = "";
        public String ApplicationExpirationDate { get { return defaultApplicationExpirationDate; } set { defaultApplicationExpirationDate = value; } }
    }
}
