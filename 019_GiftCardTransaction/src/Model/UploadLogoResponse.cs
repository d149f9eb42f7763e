/*
 * Carries a logo upload response: status, status code and message strings plus a response data
 * object.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using System.Xml.Serialization;

namespace GiftCardTransaction.Model
{
    public class UploadLogoResponse
    {
        private string _Status = String.Empty;
        /// <summary>
        /// A null assignment is stored as an empty string, as with StatusCode and Message, so these
        /// never read null.
        /// </summary>
        public string Status { get { return _Status; } set { if (value == null) { _Status = String.Empty; } else { _Status = value; } } }

        private string _StatusCode = String.Empty;
        public string StatusCode { get { return _StatusCode; } set { if (value == null) { _StatusCode = String.Empty; } else { _StatusCode = value; } } }

        private string _Message = String.Empty;
        public string Message { get { return _Message; } set { if (value == null) { _Message = String.Empty; } else { _Message = value; } } }
        /// <summary>
        /// Has no default, so it reads null until set.
        /// </summary>
        public UploadLogoResponseData ResponseData { get; set; }

    }
}
