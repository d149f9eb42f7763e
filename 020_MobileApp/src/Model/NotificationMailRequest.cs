/*
 * Carries a merchant's email notification settings: address, merchant, whether notifications and
 * reports are sent, sub-user status, parent user, logged-in user and language. The same type is
 * returned inside NotificationMailResponse.ResponseData. String properties never read null because
 * their fields start empty and their setters swap null for string.Empty. The two nullable flags
 * swap null for false, so they also never read null.
 */
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This NotificationMailRequest model to accept request data for send notification.
    /// </summary>
    public class NotificationMailRequest
    {
        #region Fields
        private string _EmailId = string.Empty;
        private string _MerchantId = string.Empty;
        /// <summary>
        /// Declared bool? but starts false, and the setter never stores null, so HasValue is true
        /// on every read through the property.
        /// </summary>
        private bool? _IsNotifcation = false;
        /// <summary>
        /// Same arrangement as _IsNotifcation, applied to the report flag.
        /// </summary>
        private bool? _IsSentReport = false;
        private bool _IsSubuser = false;
        /// <summary>
        /// Starts empty; the setter keeps it non-null.
        /// </summary>
        private string _LoggedInUserName = string.Empty;
        private string _Language = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// This EmailId as email id.
        /// </summary>
        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                if (value == null)
                {
                    // Null becomes string.Empty; no format check is made on the address.
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }

        /// <summary>
        /// This MerchantId as merchant id.
        /// </summary>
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

        /// <summary>
        /// This IsNotifcation as email notification.
        /// </summary>
        public bool? IsNotifcation
        {
            get
            {
                return _IsNotifcation;
            }
            set
            {
                if (value == null)
                {
                    // A null assignment becomes false rather than null, so an unset or null value
                    // cannot be told apart from an explicit false.
                    _IsNotifcation = false;
                }
                else
                {
                    _IsNotifcation = value;
                }
            }
        }

        /// <summary>
        /// This IsSentReport as daily email report.
        /// </summary>
        public bool? IsSentReport
        {
            get
            {
                return _IsSentReport;
            }
            set
            {
                if (value == null)
                {
                    // Same null-to-false mapping as IsNotifcation.
                    _IsSentReport = false;
                }
                else
                {
                    _IsSentReport = value;
                }
            }
        }

        /// <summary>
        /// This IsSubuser as is user sub user.
        /// </summary>
        public bool IsSubuser
        {
            get
            {
                return _IsSubuser;
            }
            set
            {
                // Both branches store the assigned value, so this behaves like a plain bool
                // property.
                if (value == false)
                {
                    _IsSubuser = false;
                }
                else
                {
                    _IsSubuser = value;
                }
            }
        }

        /// <summary>
        /// A plain int with no backing field; it reads 0 until assigned.
        /// </summary>
        public int ParentUserId { get; set; }

        /// <summary>
        /// This LoggedInUserName as logged in user name.
        /// </summary>
        public string LoggedInUserName
        {
            get
            {
                return _LoggedInUserName;
            }
            set
            {
                if (value == null)
                {
                    _LoggedInUserName = string.Empty;
                }
                else
                {
                    _LoggedInUserName = value;
                }
            }
        }

        /// <summary>
        /// This Language as Language name in email.
        /// </summary>
        public string Language
        {
            get
            {
                return _Language;
            }
            set
            {
                if (value == null)
                {
                    // Language is free text; it reads "" when null is assigned or when it is never
                    // set.
                    _Language = string.Empty;
                }
                else
                {
                    _Language = value;
                }
            }
        }
        #endregion
    }
}
