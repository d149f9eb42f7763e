namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>
    /// This class consists all the national use data for request message.
    /// I each of the subfield determines the role of data element
    /// </summary>
    class NationalUseData
    {
        /// <summary>
        /// Holds the variable length indicator text as given; nothing here checks its length or
        /// digits.
        /// </summary>
        private string _vli;

        /// <summary>
        /// This field will be two numeric with value '01' 
        /// </summary>
        public string Vli
        {
            get { return _vli; }
            set { _vli = value; }
        }
        /// <summary>
        /// All members are plain strings with no validation, so unset subfields stay null rather
        /// than empty.
        /// </summary>
        private string _primaryId;
        /// <summary>
        /// Value corresponding to the amount, currency and transaction type of the Authorization
        /// Request message.
        /// </summary>
        public string PrimaryId
        {
            get { return _primaryId; }
            set { _primaryId = value; }
        }
        private string _secondaryId;
        /// <summary>
        /// Value corresponding to the route and switch serial number of the Authorization
        /// Request message and the address of the switch to receive the response back.
        /// </summary>
        public string SecondaryId
        {
            get { return _secondaryId; }
            set { _secondaryId = value; }
        }
        /// <summary>
        /// Indicates whether the transaction is electronic commerce transaction.
        /// For all transactions, this field should be left blank.
        /// </summary>
        private string _electroniCommerceIndicator;
        /// <summary>
        /// The summary above this property belongs to the backing field, so it does not appear on
        /// the property itself.
        /// </summary>
        public string ElectronicCommerceIndicator
        {
            get { return _electroniCommerceIndicator; }
            set { _electroniCommerceIndicator = value; }
        }
        /// <summary>
        /// Identifies whether verification information is provided in the
        /// Authorization Request message. For all transactions, this field
        /// can be left blank.
        /// </summary>
        private string _elvibexVerificationValueId;
        /// <summary>
        /// Left null when no verification data is sent; the setter accepts any string, including an
        /// empty one.
        /// </summary>
        public string ElvibexVerificationValueId
        {
            get { return _elvibexVerificationValueId; }
            set { _elvibexVerificationValueId = value; }
        }
        /// <summary>
        /// Provides additional information to verify the cardmember
        /// identity and the shipping address or provides data needed to support Logo
        /// applications prior to payment.For all transactions, this field can be left blank.
        /// </summary>
        private string _elvibexVerificationValue;
        public string ElvibexVerificationValue
        {
            get { return _elvibexVerificationValue; }
            set { _elvibexVerificationValue = value; }
        }

        /// <summary>
        /// This field shall contain the SafeKey transaction ID.
        /// If there is no SafeKey transaction takes place, then this field can be left blank.
        /// </summary>
        private string _safekeyTransactionId;
        /// <summary>
        /// Only meaningful together with SafekeyTransactionIdValue; this class does not enforce
        /// that pairing.
        /// </summary>
        public string SafekeyTransactionId
        {
            get { return _safekeyTransactionId; }
            set { _safekeyTransactionId = value; }
        }
        /// <summary>
        /// This field contains the safekey Transaction Value. It can be Left blank if there is 
        /// No SafeKey Transaction takes place
        /// </summary>
        private string _safekeyTransactionIdValue;
        public string SafekeyTransactionIdValue
        {
            get { return _safekeyTransactionIdValue; }
            set { _safekeyTransactionIdValue = value; }
        }
    }
}
