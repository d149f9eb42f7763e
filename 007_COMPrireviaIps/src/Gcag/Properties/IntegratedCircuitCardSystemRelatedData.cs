/*
 * Holds the chip card data sent in a request as one string per tag value, plus a Vli and two fixed
 * header values. AuthorizationRequestProperties creates one in its constructor, while responses
 * use the separate IntegratedCircuitCardSystemRelatedDataResponse type. Every settable value is
 * stored verbatim, with no hex, length or range check, so the caller must supply each in the form
 * the message needs. The Vli is not derived from the other fields, and changing any value leaves
 * it as it was.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>Represents the 55 Data Element Integrated Circuit Card System Related Data of Request</summary>
    public class IntegratedCircuitCardSystemRelatedData
    {
        /// <summary>
        /// Nothing is set up, so every settable field is null until assigned; only the two header
        /// properties return values on a fresh instance.
        /// </summary>
        public IntegratedCircuitCardSystemRelatedData() { }

        /// <summary>To Set and Get the variable field length of Integrated Circuit Card System Related Data in Request</summary>
        private string _vli;

        /// <summary>To Set and Get the variable field length of Integrated Circuit Card System Related Data in Request</summary>
        public string Vli
        {
            set
            {
                this._vli = value;
            }
            get
            {
                return this._vli;
            }
        }
    

        /// <summary>
        /// Always returns the four-character "AGNS" and has no setter, so every instance carries
        /// the same header name.
        /// </summary>
        public string ICCHeaderVersionName
        {
            get { return "AGNS"; }
            
        }
      
        /// <summary>
        /// Returned as the string "0001", not a number, so its leading zeros stay part of the
        /// value; it cannot be changed either.
        /// </summary>
        public string ICCHeaderVersionNumber
        {
            get { return "0001"; }
        }

        /// <summary>
        /// Kept as text; nothing converts it to bytes or checks its length here.
        /// </summary>
        private string _appCryptogram;

        public string AppCryptogram
        {
            set
            {
                _appCryptogram = value;
            }
            get
            {
                return _appCryptogram;
            }
        }

        private string _issuerAppData;

        public string IssuerAppData
        {
            set
            {
                _issuerAppData = value;
            }
            get
            {
                return _issuerAppData;
            }
        }

        private string _unpredictableNumber;

        public string UnpredictableNumber
        {
            set
            {
                _unpredictableNumber = value;
            }
            get
            {
                return _unpredictableNumber;
            }
        }

        /// <summary>
        /// A counter held as a string, so it is never incremented or compared numerically in this
        /// class.
        /// </summary>
        private string _appTransactionCounter;

        public string AppTransactionCounter
        {
            set
            {
                _appTransactionCounter = value;
            }
            get
            {
                return _appTransactionCounter;
            }
        }

        private string _terminalVerificationResults;

        public string TerminalVerificationResults
        {
            set
            {
                _terminalVerificationResults = value;
            }
            get
            {
                return _terminalVerificationResults;
            }
        }

        /// <summary>
        /// The date is kept as given; no format is enforced.
        /// </summary>
        private string _transactionDate;

        public string TransactionDate
        {
            set
            {
                _transactionDate = value;
            }
            get
            {
                return _transactionDate;
            }
        }

        private string _transactionType;

        public string TransactionType
        {
            set
            {
                _transactionType = value;
            }
            get
            {
                return _transactionType;
            }
        }

        /// <summary>
        /// Amounts are strings, like the top-level AmountTransaction, so no decimal parsing or
        /// rounding happens; AmountOther below is handled the same way.
        /// </summary>
        private string _amountAuthorized;

        public string AmountAuthorized
        {
            set
            {
                _amountAuthorized = value;
            }
            get
            {
                return _amountAuthorized;
            }
        }

        /// <summary>
        /// Separate from AuthorizationRequestProperties.TransactionCurrencyCode, which is a
        /// CurrencyCodes value; nothing keeps the two in step.
        /// </summary>
        private string _transactionCurrencyCode;

        public string TransactionCurrencyCode
        {
            set
            {
                _transactionCurrencyCode = value;
            }
            get
            {
                return _transactionCurrencyCode;
            }
        }

        private string _terminalCountryCode;

        public string TerminalCountryCode
        {
            set
            {
                _terminalCountryCode = value;
            }
            get
            {
                return _terminalCountryCode;
            }
        }

        private string _appInterchangeProfile;

        public string AppInterchangeProfile
        {
            set
            {
                _appInterchangeProfile = value;
            }
            get
            {
                return _appInterchangeProfile;
            }
        }

        private string _amountOther;

        public string AmountOther
        {
            set
            {
                _amountOther = value;
            }
            get
            {
                return _amountOther;
            }
        }

        private string _appPanSequenceNumber;

        public string AppPanSequenceNumber
        {
            set
            {
                _appPanSequenceNumber = value;
            }
            get
            {
                return _appPanSequenceNumber;
            }
        }

        private string _cryptogramInformationData;

        public string CryptogramInformationData
        {
            set
            {
                _cryptogramInformationData = value;
            }
            get
            {
                return _cryptogramInformationData;
            }
        }

        /// <summary>
        /// Settable like the other values and stored as given; nothing here fills it.
        /// </summary>
        private string _reservedFutureUse;

        public string ReservedFutureUse
        {
            set
            {
                _reservedFutureUse = value;
            }
            get
            {
                return _reservedFutureUse;
            }
        }
    } // end of class Integrated Circuit Card System Related Data



   
}
