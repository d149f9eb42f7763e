using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MobileUserDetailResponse model for user detail response.
    /// </summary>
    public class MobileUserDetailResponse
    {
        #region Properties

        /// <summary>
        /// The status fields start empty and their setters map null to empty, so Status, StatusCode
        /// and Message never return null.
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
            // ResponseData is not guarded like the strings above. It stays null when no user data
            // is set.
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
        /// This Data as response data.
        /// </summary>
        public MobileUserDetailsResponse ResponseData { get; set; }
        #endregion
    }
}
