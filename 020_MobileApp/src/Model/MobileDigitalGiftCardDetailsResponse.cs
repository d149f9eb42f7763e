using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MobileDigitalGiftCardDetailsResponse model for digital gift card response.
    /// </summary>
    public class MobileDigitalGiftCardDetailsResponse
    {
        /// <summary>
        /// Fields
        /// </summary>
        private string _Status = string.Empty;
        /// <summary>
        /// Status, StatusCode and Message start empty and their setters map null to empty. The
        /// serialized reply therefore always carries all three as strings, never as null.
        /// </summary>
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;

        /// <summary>
        /// This Status as Response status.
        /// </summary>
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

        /// <summary>
        /// This StatusCode as Response status code.
        /// </summary>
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

        /// <summary>
        /// This Message as Response Message.
        /// </summary>
        public string Message
        {
            get
            {
                return _Message;
            }
            // ResponseData has no guard and stays null unless set. A reply can carry the three
            // status strings with no data, so readers must check ResponseData before use.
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
        /// This ResponseObject as digital gift card response data.
        /// </summary>
        public DigitalGiftCardResponseData ResponseData { get; set; }
    }
}
