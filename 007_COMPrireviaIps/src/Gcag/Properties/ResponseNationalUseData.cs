using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
     /// <summary>
    ///This class consists all the national use data for response message. 
    ///I each of the subfield determines the role of data element
    /// </summary>
    public class ResponseNationalUseData
    {
        private string _primaryID;
        public string PrimaryId
        {
            get { return _primaryID; }
            set { _primaryID = value; }
        }
        private string _secondaryID;
        public string SecondaryId
        {
            get { return _secondaryID; }
            set { _secondaryID = value; }
        }
        private string _elvibexVerificationValue;
        public string ElvibexVerificationValue
        {
            get { return _elvibexVerificationValue; }
            set { _elvibexVerificationValue = value; }
        }

    }
}
