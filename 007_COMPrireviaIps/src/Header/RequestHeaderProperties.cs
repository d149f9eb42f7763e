namespace Com.Prirevia.Ips.Header
{
    /// <summary>
    /// Plain holder for the request header values. Every property defaults to null and the setters
    /// store whatever they are given, with no trimming, length check or format check, so callers
    /// must supply values already in the form the header expects.
    /// </summary>
    internal class RequestHeaderProperties
    {
        private string _origin;
        private string _country;
        private string _region;
        private string _message;
        private string _merchNbr;
        private string _rtInd;
        private string _host;
        private string _apiVersion;
        /// <summary>To get or set the Origin in Request Header</summary>
        public string Origin
        {
            set
            {
                // Stored as given. An empty string and null are kept apart here, so any difference
                // between them has to be handled by the code that writes the header.
                _origin = value;
            }
            get
            {
                return _origin;
            }
        }

        /// <summary>To get or set the country in Request Header</summary>
        public string Country
        {
            set
            {
                _country = value;
            }
            get
            {
                return _country;
            }
        }

        /// <summary>To get or set the region in Request Header</summary>
        public string Region
        {
            set
            {
                _region = value;
            }
            get
            {
                return _region;
            }
        }

        /// <summary>To get or set the Message in Request Header</summary>
        public string Message
        {
            set
            {
                _message = value;
            }
            get
            {
                return _message;
            }
        }

        /// <summary>To get or set the Merchnbr in Request Header</summary>
        public string Merchnbr
        {
            // The property is spelled Merchnbr, but its backing field is _merchNbr. Code that
            // looks the value up by property name must use the property's spelling.
            set
            {
                _merchNbr = value;
            }
            get
            {
                return _merchNbr;
            }
        }

        /// <summary>To get or set the Rtind in Request Header</summary>
        public string Rtind
        {
            set
            {
                _rtInd = value;
            }
            get
            {
                return _rtInd;
            }
        }

        /// <summary>To get or set the Host in Request Header</summary>
        public string Host
        {
            set
            {
                _host = value;
            }
            get
            {
                return _host;
            }
        }

        /// <summary>To get or set the version of the API in Request Header</summary>
        public string APIVersion
        {
            // Kept as free text, not as a number, so any version label the caller passes goes into
            // the header unchanged.
            set
            {
                _apiVersion = value;
            }
            get
            {
                return _apiVersion;
            }
        }
    }// end of class RequestHeaderProperties
}
