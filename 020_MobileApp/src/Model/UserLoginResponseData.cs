/*
 * Holds the user profile returned after login: names, merchant ids, contact details, device and
 * OTP fields, ids for the parent user, employee and company, the role, flags and a list of
 * ParentUserDetails. Most string properties start empty and replace null with an empty string, so
 * readers can use them without null checks; DevicePIN is the exception and stores null. The
 * nullable int ids start at 0 and turn null into 0. The bool setters and RoleID store the incoming
 * value in both branches, acting as plain assignments. The last properties are plain
 * auto-properties with no guards.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserLoginResponseData
    {
        /// <summary>
        /// FirstName, like the other guarded strings below, never reads as null, because the field
        /// starts empty and the setter maps null to empty.
        /// </summary>
        private string _FirstName = string.Empty;
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                if (value == null)
                {
                    _FirstName = string.Empty;
                }
                else
                {
                    _FirstName = value;
                }
            }
        }
        /// <summary>
        /// An empty MiddleName does not tell a missing middle name apart from one cleared with
        /// null.
        /// </summary>
        private string _MiddleName = string.Empty;
        public string MiddleName
        {
            get { return _MiddleName; }
            set
            {
                if (value == null)
                {
                    _MiddleName = string.Empty;
                }
                else
                {
                    _MiddleName = value;
                }
            }
        }
        /// <summary>
        /// LastName maps null to empty, so a full name built from the three parts may need to skip
        /// empty ones.
        /// </summary>
        private string _LastName = string.Empty;
        public string LastName
        {
            get { return _LastName; }
            set
            {
                if (value == null)
                {
                    _LastName = string.Empty;
                }
                else
                {
                    _LastName = value;
                }
            }
        }
        /// <summary>
        /// MerchantName is separate from MerchantId; both are text, and both map null to empty.
        /// </summary>
        private string _MerchantName = string.Empty;
        public string MerchantName
        {
            get { return _MerchantName; }
            set
            {
                if (value == null)
                {
                    _MerchantName = string.Empty;
                }
                else
                {
                    _MerchantName = value;
                }
            }
        }
        /// <summary>
        /// Address is a single string, and nothing here parses it.
        /// </summary>
        private string _Address = string.Empty;
        public string Address
        {
            get { return _Address; }
            set
            {
                if (value == null)
                {
                    _Address = string.Empty;
                }
                else
                {
                    _Address = value;
                }
            }
        }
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
        /// <summary>
        /// MerchantId is kept as a string, so ids with leading zeros or letters are held unchanged.
        /// </summary>
        private string _MerchantId = string.Empty;
        public string MerchantId
        {
            get { return _MerchantId; }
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
        /// UserId is int? yet starts at 0, and its setter turns null into 0, so reading it after a
        /// null assignment gives 0, not null.
        /// </summary>
        private int? _UserId = 0;
        public int? UserId
        {
            get { return _UserId; }
            set
            {
                // Example: assigning null leaves UserId equal to 0, and HasValue is true.
                if (value == null)
                {
                    _UserId = 0;
                }
                else
                {
                    _UserId = value;
                }
            }
        }
        /// <summary>
        /// IsAdmin and IsOwner are independent flags, and nothing here keeps them consistent with
        /// each other or with IsSubUser.
        /// </summary>
        private bool _IsAdmin = false;
        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set
            {
                // Both branches leave _IsAdmin equal to value, so the setter works as a plain
                // assignment.
                if (value == false)
                {
                    _IsAdmin = false;
                }
                else
                {
                    _IsAdmin = value;
                }
            }
        }
        private bool _IsOwner = false;
        public bool IsOwner
        {
            get { return _IsOwner; }
            set
            {
                if (value == false)
                {
                    _IsOwner = false;
                }
                else
                {
                    _IsOwner = value;
                }

            }
        }
        /// <summary>
        /// CountryCode and PhoneNumber are stored apart, and joining them into a full number is
        /// left to the caller.
        /// </summary>
        private string _CountryCode = string.Empty;
        public string CountryCode
        {
            get { return _CountryCode; }
            set
            {
                if (value == null)
                {
                    _CountryCode = string.Empty;
                }
                else
                {
                    _CountryCode = value;
                }
            }
        }

        private string _PhoneNumber = string.Empty;
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                if (value == null)
                {
                    _PhoneNumber = string.Empty;
                }
                else
                {
                    _PhoneNumber = value;
                }
            }
        }

        /// <summary>
        /// DeviceUUID maps null to empty like the other text fields.
        /// </summary>
        private string _DeviceUUID = string.Empty;
        public string DeviceUUID
        {
            get { return _DeviceUUID; }
            set
            {
                if (value == null)
                {
                    _DeviceUUID = string.Empty;
                }
                else
                {
                    _DeviceUUID = value;
                }
            }
        }
        /// <summary>
        /// OTP is held as text, so leading zeros in a code are kept.
        /// </summary>
        private string _OTP = string.Empty;
        public string OTP
        {
            get { return _OTP; }
            set
            {
                if (value == null)
                {
                    _OTP = string.Empty;
                }
                else
                {
                    _OTP = value;
                }
            }
        }
        /// <summary>
        /// IsOTPVerified and IsOTPValidated are two separate flags, each defaulting to false, and
        /// nothing here derives one from the other.
        /// </summary>
        private bool _IsOTPVerified = false;
        public bool IsOTPVerified
        {
            get { return _IsOTPVerified; }
            set
            {
                if (value == false)
                {
                    _IsOTPVerified = false;
                }
                else
                {
                    _IsOTPVerified = value;
                }

            }
        }
        private bool _IsOTPValidated = false;
        public bool IsOTPValidated
        {
            get { return _IsOTPValidated; }
            set
            {
                if (value == false)
                {
                    _IsOTPValidated = false;
                }
                else
                {
                    _IsOTPValidated = value;
                }

            }
        }
        /// <summary>
        /// IsSubUser defaults to false, and the parent ids further down are stored whatever this
        /// flag holds.
        /// </summary>
        private bool _IsSubUser = false;
        public bool IsSubUser
        {
            get { return _IsSubUser; }
            set
            {
                if (value == false)
                {
                    _IsSubUser = false;
                }
                else
                {
                    _IsSubUser = value;
                }

            }
        }
        /// <summary>
        /// IsActive defaults to false, so an object built without it reads as inactive.
        /// </summary>
        private bool _IsActive = false;
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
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
        /// <summary>
        /// Parent_MerchantId is text like MerchantId and maps null to an empty string.
        /// </summary>
        private string _Parent_MerchantId = string.Empty;
        public string Parent_MerchantId
        {
            get { return _Parent_MerchantId; }
            set
            {
                if (value == null)
                {
                    _Parent_MerchantId = string.Empty;
                }
                else
                {
                    _Parent_MerchantId = value;
                }
            }
        }
        /// <summary>
        /// IsEmailAdded and IsPhoneAdded are stored as given and are not derived from EmailId or
        /// PhoneNumber.
        /// </summary>
        private bool _IsEmailAdded = false;
        public bool IsEmailAdded
        {
            get { return _IsEmailAdded; }
            set
            {
                if (value == false)
                {
                    _IsEmailAdded = false;
                }
                else
                {
                    _IsEmailAdded = value;
                }
            }
        }
        private bool _IsPhoneAdded = false;
        public bool IsPhoneAdded
        {
            get { return _IsPhoneAdded; }
            set
            {
                if (value == false)
                {
                    _IsPhoneAdded = false;
                }
                else
                {
                    _IsPhoneAdded = value;
                }
            }
        }
        /// <summary>
        /// Token defaults to empty and maps null to empty, so an empty Token is how a missing token
        /// reads.
        /// </summary>
        private string _Token = string.Empty;
        public string Token
        {
            get { return _Token; }
            set
            {
                if (value == null)
                {
                    _Token = string.Empty;
                }
                else
                {
                    _Token = value;
                }
            }
        }

        /// <summary>
        /// Language here is guarded against null, unlike Language on UserLoginResponse.
        /// </summary>
        private string _Language = string.Empty;
        public string Language
        {
            get { return _Language; }
            set
            {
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

        /// <summary>
        /// AlternateMobileNumber and AlternateEmailId sit beside PhoneNumber and EmailId and follow
        /// the same null-to-empty rule.
        /// </summary>
        private string _AlternateMobileNumber = string.Empty;
        public string AlternateMobileNumber
        {
            get { return _AlternateMobileNumber; }
            set
            {
                if (value == null)
                {
                    _AlternateMobileNumber = string.Empty;
                }
                else
                {
                    _AlternateMobileNumber = value;
                }
            }
        }
        private string _AlternateEmailId = string.Empty;
        public string AlternateEmailId
        {
            get { return _AlternateEmailId; }
            set
            {
                if (value == null)
                {
                    _AlternateEmailId = string.Empty;
                }
                else
                {
                    _AlternateEmailId = value;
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
        /// Parent_UserId follows the UserId rule: it starts at 0 and stores 0 for null, so 0 stands
        /// for both unset and cleared.
        /// </summary>
        private int? _Parent_UserId = 0;
        public int? Parent_UserId
        {
            get { return _Parent_UserId; }
            set
            {
                if (value == null)
                {
                    _Parent_UserId = 0;
                }
                else
                {
                    _Parent_UserId = value;
                }
            }
        }
        /// <summary>
        /// EmployeeId also maps null to 0, so it reads 0 when no employee id was given.
        /// </summary>
        private int? _EmployeeId = 0;
        public int? EmployeeId
        {
            get { return _EmployeeId; }
            set
            {
                if (value == null)
                {
                    _EmployeeId = 0;
                }
                else
                {
                    _EmployeeId = value;
                }
            }
        }
        /// <summary>
        /// CompanyId keeps the same null-to-0 rule as the other nullable ids.
        /// </summary>
        private int? _CompanyId = 0;
        public int? CompanyId
        {
            get { return _CompanyId; }
            set
            {
                if (value == null)
                {
                    _CompanyId = 0;
                }
                else
                {
                    _CompanyId = value;
                }
            }
        }
        /// <summary>
        /// TimeSheetId is text rather than an int like the other ids, and it maps null to empty.
        /// </summary>
        private string _TimeSheetId = string.Empty;
        public string TimeSheetId
        {
            get { return _TimeSheetId; }
            set
            {
                if (value == null)
                {
                    _TimeSheetId = string.Empty;
                }
                else
                {
                    _TimeSheetId = value;
                }
            }
        }
        /// <summary>
        /// DevicePIN starts empty but, unlike every other guarded string in this class, stores null
        /// when given null, so after a null assignment it reads null.
        /// </summary>
        private string _DevicePIN = string.Empty;
        public string DevicePIN
        {
            get { return _DevicePIN; }
            set
            {
                if (value == null)
                {
                    // Callers reading DevicePIN must allow for null as well as for an empty
                    // string.
                    _DevicePIN = null;
                }
                else
                {
                    _DevicePIN = value;
                }
            }
        }
        /// <summary>
        /// RoleID defaults to 0, and both branches store value unchanged, so 0 and any other number
        /// are kept as given.
        /// </summary>
        private int _RoleID = 0;
        public int RoleID
        {
            get { return _RoleID; }
            set
            {
                if (value == 0)
                {
                    _RoleID = value;
                }
                else
                {
                    _RoleID = value;
                }
            }
        }
        /// <summary>
        /// IsDevicePINVerified is spelled differently from IsDevicePINVarified on
        /// UserDevicepinResponseData, so code copying between the two classes has to map them by
        /// hand.
        /// </summary>
        private bool _IsDevicePINVerified = false;
        public bool IsDevicePINVerified
        {
            get { return _IsDevicePINVerified; }
            set
            {
                if (value == false)
                {
                    _IsDevicePINVerified = false;
                }
                else
                {
                    _IsDevicePINVerified = value;
                }
            }
        }
        /// <summary>
        /// From here on the properties are plain auto-properties: the bools default to false, and
        /// TimeZoneName and ParentUserDetails default to null.
        /// </summary>
        public bool IsDeviceVerified { get; set; }
        public bool IsPinGenerate { get; set; }
        /// <summary>
        /// IsSales, IsPasswordReset and IsMultiMerchant are independent flags with no setter logic.
        /// </summary>
        public bool IsSales { get; set; }
        public bool IsPasswordReset { get; set; }

        /// <summary>
        /// TimeZoneName is a plain string with no null guard.
        /// </summary>
        public string TimeZoneName { get; set; }

        public bool IsMultiMerchant { get; set; }
        /// <summary>
        /// ParentUserDetails stays null until it is assigned, so check it before iterating.
        /// </summary>
        public List<ParentUserDetails> ParentUserDetails { get; set; }
        public bool IsRetail { get; set; }
    }
}
