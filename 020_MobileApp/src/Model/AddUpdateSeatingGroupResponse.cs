/*
 * Wraps a status, status code and message, each turning null into an empty string, together with a
 * ResponseData object. The three strings never read as null, but ResponseData has no initializer
 * and stays null until assigned, so callers must check it before reading its fields.
 */
namespace MobileApp.Model
{
    public class AddUpdateSeatingGroupResponse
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
        /// Null on a fresh instance and whenever nothing assigns it.
        /// </summary>
        public AddUpdateSeatingGroupResponseData ResponseData { get; set; }

    }
}
