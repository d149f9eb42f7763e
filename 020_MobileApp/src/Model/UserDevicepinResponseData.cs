/*
 * Holds the user details returned with a device-PIN reply: email, user id, user name, language and
 * several flags. The string properties start empty and store an empty string when given null, so
 * they never read as null. The bool setters and the UserId setter store the incoming value in both
 * branches, so they act as plain assignments, and the initial false or 0 is only the default.
 */
namespace MobileApp.Model
{
    public class UserDevicepinResponseData
    {
        /// <summary>
        /// EmailId starts empty and keeps the empty string when null is assigned.
        /// </summary>
        private string _EmailId = string.Empty;
        public string EmailId
        {
            get { return _EmailId; }
            set
            {
                if (value == null)
                {
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }

            }
        }
        private bool _IsActive = false;
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                // Both branches leave the field equal to value: false stores false and true stores
                // true.
                if (value == false)
                {
                    _IsActive = false;
                }
                else
                {
                    _IsActive = value;
                }

            }
        }
        private bool _IsPinGenerate = false;
        public bool IsPinGenerate
        {
            get { return _IsPinGenerate; }
            set
            {
                if (value == false)
                {
                    _IsPinGenerate = false;
                }
                else
                {
                    _IsPinGenerate = value;
                }

            }
        }
        /// <summary>
        /// DevicePINCreated, like the other flags, defaults to false.
        /// </summary>
        private bool _DevicePINCreated = false;
        public bool DevicePINCreated
        {
            get { return _DevicePINCreated; }
            set
            {
                if (value == false)
                {
                    _DevicePINCreated = false;
                }
                else
                {
                    _DevicePINCreated = value;
                }

            }
        }

        /// <summary>
        /// UserId defaults to 0. Assigning 0 stores 0, and any other number, including a negative
        /// one, is stored unchanged.
        /// </summary>
        private int _UserId = 0;
        public int UserId
        {
            get { return _UserId; }
            set
            {
                if (value == 0)
                {
                    _UserId = 0;
                }
                else
                {
                    _UserId = value;
                }
            }
        }
        private string _Language = string.Empty;
        public string Language
        {
            get { return _Language; }
            set
            {
                // A null language becomes an empty string, so an absent language reads as empty
                // text, not as null.
                if (value == null)
                {
                    _Language = string.Empty;
                }
                else
                {
                    _Language = value;
                }
            }
        }
        private string _UserName = string.Empty;
        public string UserName
        {
            get { return _UserName; }
            set
            {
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
        /// IsDevicePINVarified is spelled as it stands, and renaming it changes the name that
        /// callers bind to.
        /// </summary>
        private bool _IsDevicePINVarified = false;
        public bool IsDevicePINVarified
        {
            get { return _IsDevicePINVarified; }
            set
            {
                if (value == false)
                {
                    _IsDevicePINVarified = false;
                }
                else
                {
                    _IsDevicePINVarified = value;
                }
            }
        }
    }
}
