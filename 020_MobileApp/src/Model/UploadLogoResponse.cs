/*
 * Reply to a logo upload: status, status code and message, plus an UploadLogoResponseData payload.
 * The three strings start empty and turn a null assignment into an empty string, so they can be
 * compared or shown without null checks. ResponseData has no guard and is null until it is set.
 */
namespace MobileApp.Model
{
    public class UploadLogoResponse
    {
        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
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
            get { return _StatusCode; }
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
            get { return _Message; }
            set
            {
                // A null message is stored as an empty string rather than as null.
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
        public UploadLogoResponseData ResponseData { get; set; }
    }
}
