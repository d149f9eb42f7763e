using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;
namespace Com.Prirevia.Ips.Gcag.Properties
{
	/// <summary>
    /// This class extends the RequestMessage class . The RequestProperties consists
    /// of all the data elements to be included in the ISO request.
    /// </summary>
    public class RequestISOMessage:RequestMessage
    {
        /// <summary>
        /// Exposes the protected field from RequestMessage; assigning null here replaces the
        /// instance that was created by default.
        /// </summary>
        public AuthorizationRequestProperties AuthorizationRequestProperties
        {
            get { return _gCAGISORequestProperties; }
            set { _gCAGISORequestProperties = value; }
        }
    }
}
