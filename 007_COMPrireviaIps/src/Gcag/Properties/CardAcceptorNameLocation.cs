/*
 * Holds the card acceptor's name and address parts as separate mutable strings;
 * AuthorizationRequestProperties and AuthorizationResponseProperties each create one in their
 * constructors. Every setter stores its value as given, with no length, trimming or format check,
 * and unset parts stay null.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
    ///<summary>Represents the Authorization Request Data Card Acceptor Name Location</summary>
    public class CardAcceptorNameLocation
    {
        /// <summary>
        /// Empty constructor: all seven fields start null, so a reader must allow for null in any
        /// part that was never set.
        /// </summary>
        public CardAcceptorNameLocation()
        {
            
        }

        private string _name;

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
     
        private string _city;

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }

        private string _street;

        public string Street
        {
            get
            {
                return this._street;
            }
            set
            {
                this._street = value;
            }
        }

        /// <summary>
        /// Stored like the address parts; nothing here links it to the other fields.
        /// </summary>
        private string _oilCompanyStationLocationCode;

        public string OilCompanyStationLocationCode
        {
            get
            {
                return this._oilCompanyStationLocationCode;
            }
            set
            {
                this._oilCompanyStationLocationCode = value;
            }
        }

        private string _postalCode;

        public string PostalCode
        {
            get
            {
                return this._postalCode;
            }
            set
            {
                this._postalCode = value;
            }
        }

        private string _region;

        public string Region
        {
            get
            {
                return this._region;
            }
            set
            {
                this._region = value;
            }
        }

        /// <summary>
        /// A plain string rather than the CountryCodes enum used by
        /// AuthorizationRequestProperties.MerchantLocationCountryCode, so any text is accepted.
        /// </summary>
        private string _countryCode;

        public string CountryCode
        {
            get
            {
                return this._countryCode;
            }
            set
            {
                this._countryCode = value;
            }
        }

    } // end of class CardAcceptorNameLocation   
}
