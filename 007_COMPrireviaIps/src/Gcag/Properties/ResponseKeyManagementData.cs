/*
 * Holds key management data from a response: Vli, primary and secondary identifiers, and three
 * session keys for PIN, MAC and data, each with its own check value. Every member is a string
 * get/set pair that starts as null, and no conversion or checking happens here.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
	  public class  ResponseKeyManagementData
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
        /// Each session key is stored separately from its check value, so assigning a key never
        /// updates the matching check value, and this class never compares the two.
        /// </summary>
        private string _SessionKeyPin;

        public string SessionKeyPin
        {
            get { return _SessionKeyPin; }
            set { _SessionKeyPin = value; }
        }
        private string _SessionKeyMAC;

        public string SessionKeyMAC
        {
            get { return _SessionKeyMAC; }
            set { _SessionKeyMAC = value; }
        }
        private string _SessionKeyData;

        public string SessionKeyData
        {
            get { return _SessionKeyData; }
            set { _SessionKeyData = value; }
        }
        private string _SessionKeyPinCheckValue;

        public string SessionKeyPinCheckValue
        {
            get { return _SessionKeyPinCheckValue; }
            set { _SessionKeyPinCheckValue = value; }
        }
        private string _SessionKeyMACCheckValue;

        public string SessionKeyMACCheckValue
        {
            get { return _SessionKeyMACCheckValue; }
            set { _SessionKeyMACCheckValue = value; }
        }
        private string _SessionKeyDataCheckValue;

        public string SessionKeyDataCheckValue
        {
            get { return _SessionKeyDataCheckValue; }
            set { _SessionKeyDataCheckValue = value; }
        }
    }
}
