/*
 * Holds verification information as plain strings. These are Vli, the service and request type
 * identifiers, the cardmember's billing postal code, address, names and phone, and the matching
 * ship-to postal code, address, names, phone and country code. Every property is a direct get/set
 * over a private field, values start as null, and nothing checks format or length.
 */
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    public class VerificationInformation
    {
        private string _variableLengthIndicator;
        public string Vli
        {
            get { return _variableLengthIndicator; }
            set { _variableLengthIndicator = value; }
        }
        private string _serviceIdentifier;
        public string ServiceIdentifier
        {
            get { return _serviceIdentifier; }
            set { _serviceIdentifier = value; }
        }
        /// <summary>
        /// The field name is all lower case while its property is RequestTypeIdentifier; both refer
        /// to the same value.
        /// </summary>
        private string _requesttypeidentifier;
        public string RequestTypeIdentifier
        {
            get { return _requesttypeidentifier; }
            set { _requesttypeidentifier = value; }
        }
        /// <summary>
        /// Each Cm property below reads and writes the field with the cardmember prefix; for
        /// example, CmBillingPostalCode uses _cardmemberBillingPostalCode.
        /// </summary>
        private string _cardmemberBillingPostalCode;
        public string CmBillingPostalCode
        {
            get { return _cardmemberBillingPostalCode; }
            set { _cardmemberBillingPostalCode = value; }
        }
        private string _cardmemberBillingAddress;
        public string CmBillingAddress
        {
            get { return _cardmemberBillingAddress; }
            set { _cardmemberBillingAddress = value; }
        }
        private string _cardmemberFirstName;
        public string CmFirstName
        {
            get { return _cardmemberFirstName; }
            set { _cardmemberFirstName = value; }
        }
        private string _cardmemberLastName;
        public string CmLastName
        {
            get { return _cardmemberLastName; }
            set { _cardmemberLastName = value; }
        }
        private string _cardmemberBillingPhoneNumber;
        public string CmBillingPhoneNumber

        {
            get { return _cardmemberBillingPhoneNumber; }
            set { _cardmemberBillingPhoneNumber = value; }
        }
        /// <summary>
        /// The ship-to members mirror the billing ones but add a country code, which has no billing
        /// counterpart.
        /// </summary>
        private string _shipToPostalCode;
        public string ShipToPostalCode
        {
            get { return _shipToPostalCode; }
            set { _shipToPostalCode = value; }
        }
        private string _shipToAddress;
        public string ShipToAddress
        {
            get { return _shipToAddress; }
            set { _shipToAddress = value; }
        }
        private string _shipToFirstName;
        public string ShipToFirstName
        {
            get { return _shipToFirstName; }
            set { _shipToFirstName= value; }
        }
        private string _shipToLastName;
        public string ShipToLastName
        {
            get { return _shipToLastName; }
            set { _shipToLastName = value; }
        }
        private string _shipToPhoneNumber;
        public string ShipToPhoneNumber
        {
            get { return _shipToPhoneNumber; }
            set { _shipToPhoneNumber = value; }
        }
        /// <summary>
        /// Stored as given; nothing here restricts it to a numeric or alphabetic code.
        /// </summary>
        private string _shipToCountryCode;
        public string ShipToCountryCode
        {
            get { return _shipToCountryCode; }
            set { _shipToCountryCode = value; }
        }
    }
}
