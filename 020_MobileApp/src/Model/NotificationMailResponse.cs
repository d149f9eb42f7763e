using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This NotificationMailResponse model to send response for email notification.
    /// </summary>
    public class NotificationMailResponse
    {
        #region Properties
        /// <summary>
        /// Status, StatusCode and Message start empty and map null to empty, so this reply always
        /// serializes them as strings.
        /// </summary>
        private string _Status = string.Empty;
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
            // ResponseData reuses the request type as its payload, so the null-to-empty and
            // null-to-false rules of NotificationMailRequest also hold for the data returned here.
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
        /// This ResponseObject as notification mail response data.
        /// </summary>
        public NotificationMailRequest ResponseData { get; set; }
        #endregion
    }
}
