/*
 * Carries the national use subfields of a response message as eleven independent strings, from Vli
 * and the primary and secondary identifiers through seller contact details, token requestor and
 * the last-four-digit PAN return indicator. Each property is a direct get/set over its backing
 * field with no checks or conversion, and every value is null until it is assigned.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
    /// <summary>
    ///This class consists all the national use data for response message. 
    ///I each of the subfield determines the role of data element
    /// </summary>
    public class NationalUseData1
    {
        private string _Vli;

        public string Vli
        {
            get { return _Vli; }
            set { _Vli = value; }
        }
        private string _PrimaryId;

        public string PrimaryId
        {
            get { return _PrimaryId; }
            set { _PrimaryId = value; }
        }
        private string _SecondaryId;
        public string SecondaryId
        {
            get { return _SecondaryId; }
            set { _SecondaryId = value; }
        }
        /// <summary>
        /// From here on the backing fields are declared after their properties; the order of
        /// declaration has no effect on behavior.
        /// </summary>
        public string BitmapIdentifier
        {
            get { return _BitmapIdentifier; }
            set { _BitmapIdentifier = value; }
        }
        private string _BitmapIdentifier;
        public string SubField1
        {
            get { return _SubField1; }
            set { _SubField1 = value; }
        }
        private string _SubField1;
        public string SellerId
        {
            get { return _SellerId; }
            set { _SellerId = value; }
        }
        private string _SellerId;
        /// <summary>
        /// VliSellerEmail and SellerEmailAddress are stored separately, so assigning one never
        /// updates the other, and the caller must keep them consistent.
        /// </summary>
        public string VliSellerEmail
        {
            get { return _VliSellerEmail; }
            set { _VliSellerEmail = value; }
        }
        private string _VliSellerEmail;
        public string SellerEmailAddress
        {
            get { return _SellerEmailAddress; }
            set { _SellerEmailAddress = value; }
        }
        private string _SellerEmailAddress;

        public string SellerTelephone
        {
            get { return _SellerTelephone; }
            set { _SellerTelephone = value; }
        }
        private string _SellerTelephone;
        public string TokenRequestorId
        {
            get { return _TokenRequestorId; }
            set { _TokenRequestorId = value; }
        }
        private string _TokenRequestorId;
        /// <summary>
        /// Kept as a string, so any text is accepted; nothing here limits it to an indicator value.
        /// </summary>
        public string LastFourDigitPanReturnIndicator
        {
            get { return _LastFourDigitPanReturnIndicator; }
            set { _LastFourDigitPanReturnIndicator = value; }
        }
        private string _LastFourDigitPanReturnIndicator;
    }
}
