/*
 * Defines a reply envelope for a digital gift card image lookup and its payload. The envelope's
 * Status, StatusCode and Message, and the payload's LogoImagePath, BackgroundImagePath and
 * MerchantId, all start as string.Empty and turn an assigned null into string.Empty, so these
 * strings never read null. ResponseData and UserId have no such handling: the first is null until
 * set and the second defaults to 0.
 */
using System.Web;

namespace MobileApp.Model
{
    public class DigitalGiftCardImageResponse
    {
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
        /// The envelope does not create this object, so it stays null until assigned; check it
        /// before reading the image paths.
        /// </summary>
        public DigitalGiftCardImageResponseData ResponseData { get; set; }
    }

    /// <summary>
    /// Payload object; the image paths are stored exactly as given, with no format or existence
    /// check.
    /// </summary>
    public class DigitalGiftCardImageResponseData
    {
        /// <summary>
        /// UserId is a plain int, so an absent user reads as 0 rather than null, unlike the
        /// nullable UserId on DigitalGiftCardResponseData.
        /// </summary>
        public int UserId { get; set; }

        private string _LogoImagePath = string.Empty;
        public string LogoImagePath
        {
            get
            {
                return _LogoImagePath;
            }
            set
            {
                if (value == null)
                {
                    _LogoImagePath = string.Empty;
                }
                else
                {
                    _LogoImagePath = value;
                }
            }
        }

        private string _BackgroundImagePath = string.Empty;
        public string BackgroundImagePath
        {
            get
            {
                return _BackgroundImagePath;
            }
            set
            {
                if (value == null)
                {
                    _BackgroundImagePath = string.Empty;
                }
                else
                {
                    _BackgroundImagePath = value;
                }
            }
        }

        private string _MerchantId = string.Empty;
        public string MerchantId
        {
            get
            {
                return _MerchantId;
            }
            set
            {
                if (value == null)
                {
                    _MerchantId = string.Empty;
                }
                else
                {
                    _MerchantId = value;
                }
            }
        }

    }
}
