/*
 * Holds the session and merchant profile returned after a device PIN login: merchant identity and
 * contact, tip presets and tip options, allowed payment types, user identity and role, device
 * details, and nested permission, receipt, cash register and ATH Movil objects. The hand-written
 * string properties other than DevicePIN start as string.Empty and replace an assigned null with
 * string.Empty, and the two nullable user ids replace null with 0, so those fields never read
 * null. The hand-written bool properties store whatever they are given, acting as plain flags that
 * default to false. The auto-properties and nested objects have no defaults and stay null until
 * set.
 */
using System.Web;

namespace MobileApp.Model
{
    public class DevicePinLoginResponseData
    {
        public string MerchantId { get; set; }
        public string UserMerchantId { get; set; }
        public string MerchantName { get; set; }
        public string MerchantMobileNumber { get; set; }
        public string MerchantEmailId { get; set; }
        /// <summary>
        /// The three tip values are ints with no range check; zero is both the default and a value
        /// that can be assigned.
        /// </summary>
        public int Tip1 { get; set; }
        public int Tip2 { get; set; }
        public int Tip3 { get; set; }
        public bool IsAllowTip { get; set; }

        /// <summary>
        /// The payment-type flags are independent bools; several or none may be true at once.
        /// </summary>
        public bool IsCardPayment { get; set; }
        public bool IsAchPayment { get; set; }
        public bool IsMrdcPaperAchPayment { get; set; }
        public bool IsCashPayment { get; set; }
        public bool IsGiftCardPayment { get; set; }

        /// <summary>
        /// TipOn and TipEntry are free strings; no allowed values are enforced here.
        /// </summary>
        public bool IsTipSuggestion { get; set; }
        public string TipOn { get; set; }
        public string TipEntry { get; set; }
        public bool IsTipActive { get; set; }
        public string TipName1 { get; set; }
        public string TipName2 { get; set; }
        public string TipName3 { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsSevenPercentSuri { get; set; }
        public bool IsReviewGenerationEnable { get; set; }

        /// <summary>
        /// Getting EmailId never returns null: the field starts empty and the setter swaps null for
        /// string.Empty, so assigning null and then reading gives "". MerchantEmailId above is an
        /// auto-property and can be null.
        /// </summary>
        private string _EmailId = string.Empty;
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
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }

        /// <summary>
        /// A null assignment stores 0 and the field starts at 0, so UserId is nullable in type
        /// only: HasValue is always true and a missing id reads as 0.
        /// </summary>
        private int? _UserId = 0;
        public int? UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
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
        /// Same rule as UserId: null becomes 0, so code testing Parent_UserId for null will never
        /// see null; a missing parent reads as 0.
        /// </summary>
        private int? _Parent_UserId = 0;
        public int? Parent_UserId
        {
            get
            {
                return _Parent_UserId;
            }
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

        private string _UserName = string.Empty;
        public string UserName
        {
            get
            {
                return _UserName;
            }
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

        private string _FirstName = string.Empty;
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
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

        private string _LastName = string.Empty;
        public string LastName
        {
            get
            {
                return _LastName;
            }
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
        /// Both branches assign the incoming value, so IsAdmin stores exactly what it is given; the
        /// same shape repeats for the other hand-written bool properties below.
        /// </summary>
        private bool _IsAdmin = false;
        public bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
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
            get
            {
                return _IsOwner;
            }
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

        private string _DeviceUUID = string.Empty;
        public string DeviceUUID
        {
            get
            {
                return _DeviceUUID;
            }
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
        /// Token is an auto-property with no null guard, unlike the hand-written identity strings
        /// around it.
        /// </summary>
        public string Token { get; set; }

        private bool _IsSubUser = false;
        public bool IsSubUser
        {
            get
            {
                return _IsSubUser;
            }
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

        private bool _IsActive = false;
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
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
        /// DevicePIN starts with a fixed four-character default, and unlike the other hand-written
        /// strings its setter keeps null as null, so after an explicit null assignment the getter
        /// returns null.
        /// </summary>
        private string _DevicePIN = "0000";
        public string DevicePIN
        {
            get
            {
                return _DevicePIN;
            }
            set
            {
                if (value == null)
                {
                    _DevicePIN = value;
                }
                else
                {
                    _DevicePIN = value;
                }
            }
        }

        /// <summary>
        /// Both branches store the value, so RoleID keeps any int, including 0 and negatives; 0 is
        /// also what an unset instance reports.
        /// </summary>
        private int _RoleID = 0;
        public int RoleID
        {
            get
            {
                return _RoleID;
            }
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

        private bool _IsDevicePINVerified = false;
        public bool IsDevicePINVerified
        {
            get
            {
                return _IsDevicePINVerified;
            }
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
        private bool _IsPinGenerate = false;
        public bool IsPinGenerate
        {
            get
            {
                return _IsPinGenerate;
            }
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

        private bool _IsReducedStateTax = false;
        public bool IsReducedStateTax
        {
            get
            {
                return _IsReducedStateTax;
            }
            set
            {
                if (value == false)
                {
                    _IsReducedStateTax = false;
                }
                else
                {
                    _IsReducedStateTax = value;
                }
            }
        }
        public bool IsRetail { get; set; }

        /// <summary>
        /// The nested detail objects are not created here and read null until assigned, so callers
        /// must null-check before reaching into them.
        /// </summary>
        public RolePermissionDetail RolePermissionDetail { get; set; }

        public ReceiptConfigurationDetail ReceiptConfigurationDetail { get; set; }
        public string TerminalId { get; set; }
        public UserCashTrackRegisterDetails UserCashTrackRegisterDetails { get; set; }

        public bool IsSignatureScreenDisplay { get; set; }
        public bool IsMerchantSignatureSet { get; set; }
        /// <summary>
        /// MerchantSignatureStatusId is a raw int with default 0; nothing here ties it to the two
        /// signature flags beside it.
        /// </summary>
        public int MerchantSignatureStatusId { get; set; }
        public GetATHMovilDetail GetATHMovilDetail { get; set; }
    }
}
