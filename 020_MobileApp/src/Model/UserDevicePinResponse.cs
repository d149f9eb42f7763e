/*
 * Reply to a device-PIN call: status, status code and message, with the user details in a
 * UserDevicepinResponseData payload. The string properties default to empty and replace null with
 * an empty string, so they never read as null. ResponseData has no default and reads null until it
 * is assigned.
 */
namespace MobileApp.Model
{
    public class UserDevicePinResponse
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
                // Null becomes an empty string here as well.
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
        /// Check for null before reading the nested device-PIN fields.
        /// </summary>
        public UserDevicepinResponseData ResponseData { get; set; }

    }
}
