/*
 * Wraps a status, status code and message, each turning null into an empty string so none of them
 * reads as null. ResponseData carries the returned record but has no initializer, so it is null
 * until assigned and must be checked before use.
 */
namespace MobileApp.Model
{
    public class AssignTableResponse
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
        /// Null on a fresh instance; nothing here fills it from the status fields.
        /// </summary>
        public GetUpdateAssignResponseData ResponseData { get; set; }

    }
}
