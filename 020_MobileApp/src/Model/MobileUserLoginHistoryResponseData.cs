/*
 * Holds one login-history entry: user name, login time, device name, device version and app
 * version, all as text. Lists of these form MobileLoginHistoryResponse.ResponseData. Each property
 * is backed by a field that starts empty, and every setter stores string.Empty for null, so all
 * five values read non-null.
 */
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// No logic beyond the properties; a new instance reads five empty strings until they are
    /// assigned.
    /// </summary>
    public class MobileUserLoginHistoryResponseData
    {
        #region Properties
        /// <summary>
        /// Fields
        /// </summary>
        private string _UserName = string.Empty;
        /// <summary>
        /// The login time is kept as a string, so no parsing or time zone handling happens here.
        /// </summary>
        private string _LoggedinDateTime = string.Empty;
        private string _DeviceName = string.Empty;
        private string _DeviceVersion = string.Empty;
        /// <summary>
        /// Starts empty, like the other four fields.
        /// </summary>
        private string _APPVersion = string.Empty;

        /// <summary>
        /// This UserName as UserName.
        /// </summary>
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                // Null becomes string.Empty, so list consumers can print the name without a null
                // check.
                if (value == null)
                {
                    _UserName = string.Empty;
                }
                else
                {
                    _UserName = value;
                }
            }
        }
        /// <summary>
        /// This LoggedinDateTime as LoggedinDateTime.
        /// </summary>
        public string LoggedinDateTime
        {
            get
            {
                return _LoggedinDateTime;
            }
            set
            {
                // Same null-to-empty rule as UserName, so the time reads "" rather than null when
                // none is supplied.
                if (value == null)
                {
                    _LoggedinDateTime = string.Empty;
                }
                else
                {
                    _LoggedinDateTime = value;
                }
            }
        }
        /// <summary>
        /// This DeviceName as DeviceName.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                if (value == null)
                {
                    _DeviceName = string.Empty;
                }
                else
                {
                    _DeviceName = value;
                }
            }
        }

        /// <summary>
        /// DeviceVersion follows the same pattern as the other four properties.
        /// </summary>
        public string DeviceVersion
        {
            get
            {
                return _DeviceVersion;
            }
            set
            {
                if (value == null)
                {
                    _DeviceVersion = string.Empty;
                }
                else
                {
                    _DeviceVersion = value;
                }
            }
        }

        /// <summary>
        /// This APPVersion as APPVersion.
        /// </summary>
        public string APPVersion
        {
            get
            {
                return _APPVersion;
            }
            set
            {
                // Same rule; any non-null version text is stored unchanged.
                if (value == null)
                {
                    _APPVersion = string.Empty;
                }
                else
                {
                    _APPVersion = value;
                }
            }
        }
        #endregion
    }
}
