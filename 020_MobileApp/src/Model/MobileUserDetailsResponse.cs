using System;
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This UserDetailsResponse model request data for registration.
    /// </summary>
    public class MobileUserDetailsResponse
    {
        #region Properties
        /// <summary>
        /// This Id as used id.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// This RoleName as user role name.
        /// </summary>
        private string _RoleName = string.Empty;
        public string RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                // Both branches store the value as given. A null RoleName therefore stays null,
                // even though the field starts empty, and callers must expect null after an
                // assignment.
                if (value == null)
                {
                    _RoleName = value;
                }
                else
                {
                    _RoleName = value;
                }
            }
        }

        /// <summary>
        /// This RoleID as used id.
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
                // Zero and non-zero are stored alike, and 0 is also the starting value. RoleID 0
                // reads the same whether or not a role was set.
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
        /// This DevicePIN as user device pin.
        /// </summary>
        private string _DevicePIN = string.Empty;
        public string DevicePIN
        {
            get
            {
                return _DevicePIN;
            }
            set
            {
                // As with RoleName, null is stored as null. DevicePIN can return null once it has
                // been assigned.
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
        /// This FingerPrint as FingerPrint template.
        /// </summary>
        private string _FingerPrint = string.Empty;
        public string FingerPrint
        {
            get
            {
                return _FingerPrint;
            }
            set
            {
                // Null is stored unchanged here too, so FingerPrint can return null after
                // assignment.
                if (value == null)
                {
                    _FingerPrint = value;
                }
                else
                {
                    _FingerPrint = value;
                }
            }
        }

        /// <summary>
        /// This UserName as user contact number/phone number.
        /// </summary>
        private string _UserName = string.Empty;
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                // From here on the string setters turn null into empty, unlike RoleName, DevicePIN
                // and FingerPrint above.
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
        /// This Password as user password.
        /// </summary>
        private string _Password = string.Empty;
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                // Password follows the same null-to-empty rule as the other strings. It is stored
                // and returned as given, with no transformation in this class.
                if (value == null)
                {
                    _Password = string.Empty;
                }
                else
                {
                    _Password = value;
                }
            }
        }

        /// <summary>
        /// This FirstName as first name.
        /// </summary>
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

        /// <summary>
        /// This MiddleName as middle name.
        /// </summary>
        private string _MiddleName = string.Empty;
        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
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
        /// This LastName as last name.
        /// </summary>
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
        /// This Address as address.
        /// </summary>
        private string _Address = string.Empty;
        public string Address
        {
            get
            {
                return _Address;
            }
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

        /// <summary>
        /// This EmailId as email address.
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
        /// This CreatedOn as Generated Date and Time.
        /// </summary>
        private string _CreatedOn = string.Empty;
        /// <summary>
        /// CreatedOn and ModifiedOn are strings, not DateTime. They are kept in whatever format the
        /// producer sends, and sorting them compares text, not time.
        /// </summary>
        public string CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                if (value == null)
                {
                    _CreatedOn = string.Empty;
                }
                else
                {
                    _CreatedOn = value;
                }
            }
        }

        /// <summary>
        /// This CreatedBy as Generated By User Id.
        /// </summary>
        private string _CreatedBy = string.Empty;
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // CreatedBy and ModifiedBy are strings here, even though their summaries describe
                // user ids. Numeric comparison needs parsing first.
                if (value == null)
                {
                    _CreatedBy = string.Empty;
                }
                else
                {
                    _CreatedBy = value;
                }
            }
        }

        /// <summary>
        /// This ModifiedOn as merchant modified date.
        /// </summary>
        private string _ModifiedOn = string.Empty;
        public string ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                if (value == null)
                {
                    _ModifiedOn = string.Empty;
                }
                else
                {
                    _ModifiedOn = value;
                }
            }
        }

        /// <summary>
        /// This ModifiedBy as ModifiedBy user id.
        /// </summary>
        private string _ModifiedBy = string.Empty;
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (value == null)
                {
                    _ModifiedBy = string.Empty;
                }
                else
                {
                    _ModifiedBy = value;
                }
            }
        }
                
        /// <summary>
        /// This MerchantId as merchant Id.
        /// </summary>
        private string _MerchantId = string.Empty;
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
        /// This Parent_MerchantId as Parent Merchant Id.
        /// </summary>
        private string _Parent_MerchantId = string.Empty;
        public string Parent_MerchantId
        {
            get
            {
                return _Parent_MerchantId;
            }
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
        /// This IsActive as active status.
        /// </summary>
        public Boolean IsActive { get; set; }

        /// <summary>
        /// This MerchantZipCode as zip code.
        /// </summary>
        private string _MerchantZipCode = string.Empty;
        public string MerchantZipCode
        {
            get
            {
                return _MerchantZipCode;
            }
            set
            {
                if (value == null)
                {
                    _MerchantZipCode = string.Empty;
                }
                else
                {
                    _MerchantZipCode = value;
                }
            }
        }

        /// <summary>
        /// This CountryCode as country code.
        /// </summary>
        private string _CountryCode = string.Empty;
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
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

        /// <summary>
        /// This PhoneNumber as phone number.
        /// </summary>
        private string _PhoneNumber = string.Empty;
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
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
        /// This DeviceUUID as device UUID.
        /// </summary>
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
        /// This IsAdmin as user is admin or not.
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
                // Both branches store the value as given. IsAdmin and IsOwner are independent and
                // can both be true or both false.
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

        /// <summary>
        /// This IsOwner as user is owner or not,
        /// </summary>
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

        /// <summary>
        /// This Parent_UserId as parent user id.
        /// </summary>
        private int? _ParentUserId = 0;
        public int? ParentUserId
        {
            get
            {
                return _ParentUserId;
            }
            set
            {
                // Only 0 is tested, so null falls through to the else branch and is stored as
                // null. Unlike MerchantInfo.Parent_UserId, this property can return null. For
                // example, null is stored as null and 0 is stored as 0.
                if (value == 0)
                {
                    _ParentUserId = value;
                }
                else
                {
                    _ParentUserId = value;
                }
            }
        }

        /// <summary>
        /// This TotalCheck as total check amount.
        /// </summary>
        public double TotalCheck { get; set; } = 0;
        /// <summary>
        /// This TotalTipOnCard as total tip on card amount.
        /// </summary>
        public double TotalTipOnCard { get; set; } = 0;
        /// <summary>
        /// This TotalCash as total cash amount.
        /// </summary>
        public double TotalCash { get; set; } = 0;

        /// <summary>
        /// TotalCheck, TotalTipOnCard, TotalCash, TotalCashSale, TotalSubmittedCash and NoOfChecks
        /// default to 0. TotalTip, NoOfCheck, TotalCashIn and TotalCashOut are nullable and read as
        /// null when absent, so any sum over them needs a rule for null.
        /// </summary>
        private double _TotalCashSale = 0;
        /// <summary>
        /// This TotalCashSale as total cash amount.
        /// </summary>
        public double TotalCashSale
        {
            get
            {
                return _TotalCashSale;
            }
            set
            {
                // Zero and non-zero values are stored unchanged. Negative amounts are also
                // accepted as given.
                if(value == 0)
                {
                    _TotalCashSale = value;
                }
                else
                {
                    _TotalCashSale = value;
                }
            }
        }


        /// <summary>
        /// TotalSubmittedCash is kept apart from TotalCash and TotalCashSale. Nothing here derives
        /// one from the others or checks that they agree.
        /// </summary>
        private double _TotalSubmittedCash = 0;
        /// <summary>
        /// This TotalSubmittedCash as total submitted cash amount.
        /// </summary>
        public double TotalSubmittedCash
        {
            get
            {
                return _TotalSubmittedCash;
            }
            set
            {
                // Both branches store the value unchanged, so the setter accepts any double,
                // including negatives.
                if (value == 0)
                {
                    _TotalSubmittedCash = value;
                }
                else
                {
                    _TotalSubmittedCash = value;
                }
            }
        }

        /// <summary>
        /// This LastCashSubmittedDate as last cash submitted date.
        /// </summary>
        public string LastCashSubmittedDate { get; set; }

        /// <summary>
        /// This IsSubUser as Is Sub User.
        /// </summary>
        public bool IsSubUser { get; set; }

        /// <summary>
        /// This IsAssigned as Is Assigned to house register.
        /// </summary>
        public bool IsAssigned { get; set; }

        /// <summary>
        /// This RegisterId as register id.
        /// </summary>
        public int? RegisterId { get; set; }
        /// <summary>
        /// This IsHouseRegister to check is house register or not.
        /// </summary>
        public bool IsHouseRegister { get; set; }

        /// <summary>
        /// This IsAllowHouse to check is Allow House or not.
        /// </summary>
        public bool IsAllowHouse { get; set; }

        /// <summary>
        /// This TotalTip as tip amount.
        /// </summary>
        public double? TotalTip { get; set; }

        /// <summary>
        /// This NoOfChecks as number of checks.
        /// </summary>
        public int NoOfChecks { get; set; } = 0;


        /// <summary>
        /// This NoOfCheck as number of check.
        /// </summary>
        public int? NoOfCheck { get; set; }

        /// <summary>
        /// This TotalCashIn as cash in amount.
        /// </summary>
        public double? TotalCashIn { get; set; }

        /// <summary>
        /// This TotalCashOut as cash out amount.
        /// </summary>
        public double? TotalCashOut { get; set; }

        /// <summary>
        /// This FirstInOutTime as fist in out time.
        /// </summary>
        public string FirstInOutTime { get; set; }

        /// <summary>
        /// This is nullable here, while MobileUserDetailRequest.ServerId is a plain int. Copying
        /// between them needs a decision for null.
        /// </summary>
        public int? ServerId { get; set; }
        #endregion
    }
}
