/*
 * Wraps a device PIN login reply: Language, an envelope of status, status code and message, and
 * the payload in ResponseData. The three envelope strings start empty and turn any null assigned
 * to them into an empty string, so readers can compare or concatenate them without null checks;
 * Language and ResponseData have no such guard and may be null.
 */
using System.Web;

namespace MobileApp.Model
{
    public class DevicePINLoginTResponse
    {
        public string Language { get; set; }

        private string _Status = string.Empty;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = string.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = string.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        private string _Message = string.Empty;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = string.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// ResponseData is not defaulted, so it stays null until assigned; check it before reading
        /// any nested field.
        /// </summary>
        public DevicePinLoginResponseData ResponseData { get; set; }
    }
}
