/*
 * Holds the national use subfields for a request message: Vli, primary and secondary identifiers,
 * an e-commerce indicator, verification values, SafeKey transaction data and four token data
 * blocks. All members are plain get/set pairs with no validation, and the strings start as null.
 */
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    public class RequestNationalUseData
    {
        private string _vli;
        public string Vli
        {
            get { return _vli; }
            set { _vli = value; }
        }
        private string _primaryId;
        public string PrimaryId
        {
            get { return _primaryId; }
            set { _primaryId = value; }
        }
        private string _secondaryId;
        public string SecondaryId
        {
            get { return _secondaryId; }
            set { _secondaryId = value; }
        }
        /// <summary>
        /// Unlike the other members, this is an enum, not a string. With no initializer it starts
        /// at the enum's zero value, whereas PointOfServiceCode sets its enum fields to Error
        /// explicitly.
        /// </summary>
        private electronicCommerceIndicator _electroniCommerceIndicator;
        public electronicCommerceIndicator ElectronicCommerceIndicator
        {
            get { return  _electroniCommerceIndicator; }
            set { _electroniCommerceIndicator = value; }
        }
        private string _elvibexVerificationValueId;
        public string ElvibexVerificationValueId
        {
            get { return _elvibexVerificationValueId; }
            set { _elvibexVerificationValueId = value; }
        }
        private string _elvibexVerificationValue;
        public string ElvibexVerificationValue
        {
            get { return _elvibexVerificationValue; }
            set { _elvibexVerificationValue = value; }
        }
        /// <summary>
        /// Both SafeKey fields are declared together, ahead of their properties, and they are
        /// independent: setting the identifier does not set the value.
        /// </summary>
        private string _safekeyTransactionId;
        private string _safekeyTransactionIdValue;
        public string SafekeyTransactionIdValue
        {
            get { return _safekeyTransactionIdValue; }
            set { _safekeyTransactionIdValue = value; }
        }
        public string SafekeyTransactionId
        {
            get { return _safekeyTransactionId; }
            set { _safekeyTransactionId = value; }
        }
        #region VISA Requirements
        /// <summary>
        /// The four token data block members form two identifier/value pairs, A and B. Each is
        /// stored on its own, and nothing ties an identifier to its block.
        /// </summary>
        private string _TokenDataBlockAID;
        public string TokenDataBlockAID
        {
            get { return _TokenDataBlockAID; }
            set { _TokenDataBlockAID = value; }
        }
        private string _TokenDataBlockA;
        public string TokenDataBlockA
        {
            get { return _TokenDataBlockA; }
            set { _TokenDataBlockA = value; }
        }
        private string _TokenDataBlockBID;
        public string TokenDataBlockBID
        {
            get { return _TokenDataBlockBID; }
            set { _TokenDataBlockBID = value; }
        }
        private string _TokenDataBlockB;
        public string TokenDataBlockB
        {
            get { return _TokenDataBlockB; }
            set { _TokenDataBlockB = value; }
        }

        #endregion

       
    }
}
