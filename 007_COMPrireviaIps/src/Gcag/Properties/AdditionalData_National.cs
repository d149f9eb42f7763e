/*
 * Holds the sub-fields of the additional national data block of an authorization message as plain
 * strings. AuthorizationRequestProperties and AuthorizationResponseProperties each create one in
 * their constructors and expose it as AdditionalDataNational. Most groups follow one pattern: a
 * read-only Id property that returns a fixed code, a settable Vli string for that sub-field, and
 * the settable value itself. Some values, such as CustomerIp, stand alone. Setters store exactly
 * what they receive, with no trimming, no length check and no link between a Vli and its value, so
 * keeping them consistent is up to the caller; unset fields stay null.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
    ///<summary>Represents the Authorization Request Data Additional Private Data</summary>
    public class AdditionalData_National
    {
        /// <summary>
        /// Does no setup: every backing string starts null, and the Id properties need none because
        /// they return constants, so a new instance carries only those fixed codes.
        /// </summary>
        public AdditionalData_National()
        {

        }
        /// <summary>
        /// Vli for the block as a whole, separate from the per-sub-field Vli values below; it is
        /// not recalculated when any sub-field changes, so a caller editing a value must also
        /// update it.
        /// </summary>
        private string _vli;

        public string Vli
        {
            get
            {
                return this._vli;
            }
            set
            {
                this._vli = value;
            }
        }

        /// <summary>
        /// Returns the two-character "AX" on every read and has no setter, so it cannot vary per
        /// message; it is the one fixed Id here shorter than three characters.
        /// </summary>
        public string PrimaryId
        {
            get { return "AX"; }
        }

        /// <summary>
        /// Unlike PrimaryId, this Id is settable and has no default, so it is null until assigned.
        /// </summary>
        private string _secondaryId;

        public string SecondaryId
        {
            get { return this._secondaryId; }
            set { this._secondaryId = value; }
        }

        /// <summary>
        /// The trailing space pads "CE" to three characters, the same width as "HBT" or "STC", and
        /// trimming it would shorten the code to two characters; "CH ", "SM " and "CN " follow the
        /// same rule.
        /// </summary>
        public string CustomerEmailId
        {
            get { return "CE "; }
        }

        /// <summary>
        /// Vli for the email sub-field only; like every Vli here it is a string, so any zero
        /// padding or digit count is whatever the caller supplies.
        /// </summary>
        string _customerEmailIdVli;

        public string CustomerEmailIdVli
        {
            get { return this._customerEmailIdVli; }
            set { this._customerEmailIdVli = value; }
        }

        private string _customerEmail;

        public string CustomerEmail
        {
            get { return this._customerEmail; }
            set { this._customerEmail = value; }
        }

        public string CustomerHostNameId
        {
            get { return "CH "; }
        }

        string _customerHostnameIdVli;

        public string CustomerHostnameIdVli
        {
            get { return this._customerHostnameIdVli; }
            set { this._customerHostnameIdVli = value; }
        }

        private string _customerHostname;

        public string CustomerHostName
        {
            get { return this._customerHostname; }
            set { this._customerHostname = value; }
        }

        public string HttpBrowserTypeId
        {
            get { return "HBT"; }
        }

        string _httpBrowsertypeIdVli;

        public string HttpBrowserTypeIdVli
        {
            get { return this._httpBrowsertypeIdVli; }
            set { this._httpBrowsertypeIdVli = value; }
        }

        private string _httpBrowsertype;

        public string HttpBrowserType
        {
            get { return this._httpBrowsertype; }
            set { this._httpBrowsertype = value; }
        }

        /// <summary>
        /// Fixed code for this group; ShipToCountry below is a free string with no country-code
        /// check.
        /// </summary>
        public string ShipToCountryId
        {
            get { return "STC"; }
        }

        string _shipToCountryIdVli;

        public string ShipToCountryIdVli
        {
            get { return this._shipToCountryIdVli; }
            set { this._shipToCountryIdVli = value; }
        }

        string _shipToCountry;

        public string ShipToCountry
        {
            get { return this._shipToCountry; }
            set { this._shipToCountry = value; }
        }

        public string ShippingMethodId
        {
            get { return "SM "; }
        }

        string _shippingMethodIdVli;

        public string ShippingMethodIdVli
        {
            get { return this._shippingMethodIdVli; }
            set { this._shippingMethodIdVli = value; }
        }

        private string _shippingMethod;

        public string ShippingMethod
        {
            get { return this._shippingMethod; }
            set { this._shippingMethod = value; }
        }

        public string MerchantProductSkuId
        {
            get { return "MPS"; }
        }

        string _merchantProductSkuIdVli;

        public string MerchantProductskuIdVli
        {
            get { return this._merchantProductSkuIdVli; }
            set { this._merchantProductSkuIdVli = value; }
        }

        private string _merchantProductSku;

        public string MerchantProductSku
        {
            get { return this._merchantProductSku; }
            set { this._merchantProductSku = value; }
        }

        /// <summary>
        /// CustomerIp, CustomerAni and CustomerInfoIdentifier have no matching Id or Vli property
        /// in this class, so only their values are held.
        /// </summary>
        private string _customerIp;

        public string CustomerIp
        {
            get { return this._customerIp; }
            set { this._customerIp = value; }
        }

        private string _customerAni;

        public string CustomerAni
        {
            get { return this._customerAni; }
            set { this._customerAni = value; }
        }

        private string _customerInfoIdentifier;

        public string CustomerInfoIdentifier
        {
            get { return this._customerInfoIdentifier; }
            set { this._customerInfoIdentifier = value; }
        }

        /// <summary>
        /// Kept as a raw string: no date parsing happens here, so any format the caller sets is
        /// returned unchanged.
        /// </summary>
        private string _iacApdDepartureDate;

        public string IacApdDepartureDate
        {
            get { return this._iacApdDepartureDate; }
            set { this._iacApdDepartureDate = value; }
        }

        public string IacApdPassengerNameId
        {
            get { return "APN"; }
        }

        string _iacApdPassengerNameVli;

        public string IacApdPassengerNameVli
        {
            get { return this._iacApdPassengerNameVli; }
            set { this._iacApdPassengerNameVli = value; }
        }

        string _iacApdPassengerName;

        public string IacApdPassengerName
        {
            get { return this._iacApdPassengerName; }
            set { this._iacApdPassengerName = value; }
        }

        private string _iacApdOrigin;

        public string IacApdOrigin
        {
            get { return this._iacApdOrigin; }
            set { this._iacApdOrigin = value; }
        }

        private string _iacApdDest;

        public string IacApdDest
        {
            get { return this._iacApdDest; }
            set { this._iacApdDest = value; }
        }

        /// <summary>
        /// Fixed "RTG" Id for the routing group, whose Vli, city count and cities are separate
        /// settable strings below.
        /// </summary>
        public string IacApdRoutingId
        {
            get { return "RTG"; }
        }

        string _iacApdRoutingVli;

        public string IacApdRoutingVli
        {
            get { return this._iacApdRoutingVli; }
            set { this._iacApdRoutingVli = value; }
        }

        /// <summary>
        /// The count is held as text and never checked against IacApdRoutingCities; for example,
        /// setting "3" while the cities string names two is accepted.
        /// </summary>
        string _iacApdNumberOfCities;

        public string IacApdNumberOfCities
        {
            get { return this._iacApdNumberOfCities; }
            set { this._iacApdNumberOfCities = value; }
        }

        string _iacApdRoutingCities;

        public string IacApdRoutingCities
        {
            get { return this._iacApdRoutingCities; }
            set { this._iacApdRoutingCities = value; }
        }

        public string IacApdCarriersId
        {
            get { return "ALC"; }
        }

        string _iacApdCarriersVli;

        public string IacApdCarriersVli
        {
            get { return this._iacApdCarriersVli; }
            set { this._iacApdCarriersVli = value; }
        }

        /// <summary>
        /// Likewise independent of IacApdCarriers; nothing ties the count to the carriers string.
        /// </summary>
        string _iacApdNumberOfCarriers;

        public string IacApdNumberOfCarriers
        {
            get { return this._iacApdNumberOfCarriers; }
            set { this._iacApdNumberOfCarriers = value; }
        }

        private string _iacApdCarriers;

        public string IacApdCarriers
        {
            get { return this._iacApdCarriers; }
            set { this._iacApdCarriers = value; }
        }

        private string _iacApdFareBasis;

        public string IacApdFareBasis
        {
            get { return this._iacApdFareBasis; }
            set { this._iacApdFareBasis = value; }
        }

        string _iacApdNumberOfPassengers;

        public string IacApdNumberOfPassengers
        {
            get { return this._iacApdNumberOfPassengers; }
            set { this._iacApdNumberOfPassengers = value; }
        }

        public string ApdCardmemberNameId
        {
            get { return "CN "; }
        }

        string _apdCardmemberNameVli;

        public string ApdCardMemberNameVli
        {
            get { return this._apdCardmemberNameVli; }
            set { this._apdCardmemberNameVli = value; }
        }

        private string _apdCardmemberName;

        public string ApdCardMemberName
        {
            get { return this._apdCardmemberName; }
            set { this._apdCardmemberName = value; }
        }

        /// <summary>
        /// Stands alone with no Id or Vli, like the customer values above.
        /// </summary>
        private string _apdETicketIndicator;

        public string ApdeTicketIndicator
        {
            get { return this._apdETicketIndicator; }
            set { this._apdETicketIndicator = value; }
        }

        public string ApdReservationCodeId
        {
            get { return "RES"; }
        }

        string _apdReservationCodeVli;

        public string ApdReservationCodeVli
        {
            get { return this._apdReservationCodeVli; }
            set { this._apdReservationCodeVli = value; }
        }

        private string _apdReservationCode;

        public string ApdReservationCode
        {
            get { return this._apdReservationCode; }
            set { this._apdReservationCode = value; }
        }

        /// <summary>
        /// Backs CpdGoodSoldProductVli, which is declared further down after the version number and
        /// product code properties.
        /// </summary>
        private string _cpdGoodSoldCodeVli;

        private string _cpdVersionNumber;

        public string CpdVersionNumber
        {
            get { return this._cpdVersionNumber; }
            set { this._cpdVersionNumber = value; }
        }
        private string _cpdGoodSoldProductCode;

        public string CpdGoodSoldProductCode
        {
            get { return this._cpdGoodSoldProductCode; }
            set { this._cpdGoodSoldProductCode = value; }
        }
        public string CpdGoodSoldProductVli
        {
            get { return this._cpdGoodSoldCodeVli; }
            set { this._cpdGoodSoldCodeVli = value; }
        }

        /// <summary>
        /// CpdGoodSoldId is settable and starts null, unlike the earlier Id properties, which
        /// return fixed codes and have no setter.
        /// </summary>
        private string _cpdGoodSoldId;

        public string CpdGoodSoldId
        {
            get { return this._cpdGoodSoldId; }
            set { this._cpdGoodSoldId = value; }
        }

        
    }
}
