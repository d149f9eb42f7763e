/*
 * Holds one merchant's equipment lease application: contact, business, tax and bank data, two
 * address sets, device choices with counts, signatures, and capture details such as IP address and
 * timestamp. Most property names are lowercase, and default reflection lookups in C# are
 * case-sensitive, so code that matches them by name must use this exact casing.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Getequipmentleasedetails_Result
    {
        public long MerchantId { get; set; }
        public string emailaddress { get; set; }
        public string merchantphonenumber { get; set; }
        public string Region { get; set; }
        public string ApplicationID { get; set; }
        public string merchantsurinumber { get; set; }
        /// <summary>
        /// street, city, state and zip form one address and the m_-prefixed fields a second; the
        /// class does not link the two.
        /// </summary>
        public string street { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string m_street { get; set; }
        public string m_city { get; set; }
        public string m_state { get; set; }
        public string m_zip { get; set; }
        public string merchantsign { get; set; }
        public string merchantinitialsign { get; set; }
        public string status { get; set; }
        public string businessurl { get; set; }
        public string businessphonenumber { get; set; }
        public string businessname { get; set; }
        public string businesslegalname { get; set; }
        public string yearsinbusiness { get; set; }
        public string taxid { get; set; }
        public string accountnumber { get; set; }
        public string routingnumber { get; set; }
        public string bankname { get; set; }
        /// <summary>
        /// Each device flag is a nullable bool while its matching count is a string, so a count
        /// must be parsed before comparing or adding.
        /// </summary>
        public Nullable<bool> isbelviriamobilepay { get; set; }
        public Nullable<bool> isclovergo { get; set; }
        public Nullable<bool> iscloverflex { get; set; }
        public Nullable<bool> isclovermobile { get; set; }
        public Nullable<bool> iscloverstation { get; set; }
        public Nullable<bool> isclovermini { get; set; }
        public Nullable<bool> iscurrenttechnology { get; set; }
        public string posname { get; set; }
        public string belviriamobilepaycount { get; set; }
        public string clovergocount { get; set; }
        public string cloverflexcount { get; set; }
        public string clovermobilecount { get; set; }
        public string cloverstationcount { get; set; }
        public string cloverminicount { get; set; }
        public string moredocument { get; set; }
        public Nullable<bool> issales { get; set; }
        public string ipaddress { get; set; }
        /// <summary>
        /// timestamp is a nullable long and CreatedDate is a string, so neither becomes a DateTime
        /// without explicit parsing or conversion.
        /// </summary>
        public Nullable<long> timestamp { get; set; }
        public string CreatedDate { get; set; }
    }
}
