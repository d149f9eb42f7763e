using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
	 /// <summary>
     ///  This class extends the ResponseMessage class. 
    ///  The ResponseProperties consists of all the data elements to be included
    ///  in the ISO response.
    ///  </summary>
    public class ResponseISOMessage:ResponseMessage
    {
        /// <summary>
        /// Exposes the base class field, which starts as a new instance rather than null.
        /// </summary>
        public AuthorizationResponseProperties AuthorizationResponseProperties
        {
            get { return _gCAGISOResponseProperties; }
            set { _gCAGISOResponseProperties = value; }
        }
    }
}
