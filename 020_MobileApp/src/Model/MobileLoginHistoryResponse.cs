using MobileApp.Utility;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MobileLoginHistoryResponse model for user detail response.
    /// </summary>
    public class MobileLoginHistoryResponse
    {
        #region Fields
        /// <summary>
        /// The status fields start empty and their setters map null to empty, so Status, StatusCode
        /// and Message are always present as strings when this reply is serialized.
        /// </summary>
        private string _Status = string.Empty;
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;

        #endregion
        #region Properties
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
            set
            {
                // ResponseData is an unguarded list that stays null unless assigned. "No history"
                // may arrive either as null or as an empty list, so readers should handle both.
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
        /// This ResponseObject as User Detail Response Data.
        /// </summary>
        public List<MobileUserLoginHistoryResponseData> ResponseData { get; set; }

        #endregion

    }
}
