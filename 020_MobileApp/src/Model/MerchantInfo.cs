/*
 * Carries a merchant's profile, contact details, receipt display switches and tax settings as one
 * response object. Most string properties are backed by private fields that start as empty
 * strings, and their setters turn an assigned null into an empty string, so those properties never
 * read null. The auto-properties further down skip that step and read null until something assigns
 * them. Boolean flags backed by fields start false and read back exactly what was assigned, and
 * Parent_UserId swaps null for 0. No member reads another, so properties can be set in any order.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MobileApp.Model
{
    /// <summary>
    /// This MerchantInfo for merchant information information as response.
    /// </summary>
    public class MerchantInfo
    {
        #region Fields

        /// <summary>
        /// Backing store for the property of the same name; starting as string.Empty means a fresh
        /// instance already meets the never-null rule that the setters keep, even if the property
        /// is never assigned.
        /// </summary>
        private string _FirstName = string.Empty;
        private string _MiddleName = string.Empty;
        private string _LastName = string.Empty;
        /// <summary>
        /// Set on its own through UserFullName; nothing here builds it from _FirstName, _MiddleName
        /// or _LastName, so it can disagree with them if only one side is updated.
        /// </summary>
        private string _UserFullName = string.Empty;
        private string _Address = string.Empty;
        private string _EmailId = string.Empty;
        private string _PhoneNumber = string.Empty;
        private string _CountryCode = string.Empty;
        private string _MerchantName = string.Empty;
        private string _MerchantId = string.Empty;
        /// <summary>
        /// Starts empty like the other string fields; an empty value here looks the same whether it
        /// was never set or was set to null.
        /// </summary>
        private string _Parent_MerchantId = string.Empty;
        private string _TerminalId = string.Empty;
        /// <summary>
        /// The bool flags start false, which is also the default for bool, so these initializers
        /// make the starting state explicit without changing it.
        /// </summary>
        private bool _IsSubuser = false;
        private bool _IsQrCodeEnable = false;
        private bool _IsOnlineReceiptUrlEnable = false;
        private bool _IsCustomerInformationEnable = false;
        private bool _IsModifierGroupNameEnable = false;
        private bool _IsLinesItemEnable = false;
        private bool _IsCaisherNameEnable = false;
        /// <summary>
        /// Nullable type but starts at 0, and the Parent_UserId setter maps null to 0, so the field
        /// is not null when read through the property.
        /// </summary>
        private int? _Parent_UserId = 0;
        /// <summary>
        /// Image paths are kept as plain strings; nothing here checks that they form a valid path
        /// or URL.
        /// </summary>
        private string _BackgroundImagePath = string.Empty;
        private string _LogoImagePath = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// This UserId for user id.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// This InvoiceDeviceType for invoice device type.
        /// </summary>
        public string InvoiceDeviceType { get; set; }

        /// <summary>
        /// This GatewayUserId for Gateway User Id.
        /// </summary>
        public int GatewayUserId { get; set; }

        /// <summary>
        /// This FirstName as customer first name.
        /// </summary>
        public string FirstName
        {
            // Returns the field directly, so the result is either the initial empty string or the
            // last non-null value assigned.
            get
            {
                return _FirstName;
            }
            set
            {
                // A null assignment stores string.Empty instead, so callers can use Length or
                // compare without a null check; setting null and reading back gives "" rather than
                // null.
                if (value == null)
                {
                    _FirstName = string.Empty;
                }
                else
                {
                    // Any non-null value, including whitespace, is stored unchanged, with no
                    // trimming or validation.
                    _FirstName = value;
                }
            }
        }

        /// <summary>
        /// This MiddleName as customer MiddleName.
        /// </summary>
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
        /// This LastName as customer LastName.
        /// </summary>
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
        /// This Address as customer address.
        /// </summary>
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                // Same null-to-empty rule as FirstName; the address is stored exactly as given.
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
        /// This _EmailId as customer email address.
        /// </summary>
        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                // Same rule; no format check is made on the email address.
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
        /// This PhoneNumber as customer phone number.
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                // The phone number is kept as text, so leading zeros or a plus sign survive; no
                // digit check is made.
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
        /// This CountryCode as customer country code.
        /// </summary>
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                // Held apart from PhoneNumber; nothing in this class combines the two.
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
        /// This MerchantName as merchant first name.
        /// </summary>
        public string MerchantName
        {
            get
            {
                return _MerchantName;
            }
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
        /// This MerchantId as merchant Id.
        /// </summary>
        public string MerchantId
        {
            get
            {
                return _MerchantId;
            }
            set
            {
                // A string, so after a null assignment the value is "" rather than a numeric zero.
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
        /// This Parent_MerchantId as parent merchant Id.
        /// </summary>
        public string Parent_MerchantId
        {
            get
            {
                return _Parent_MerchantId;
            }
            set
            {
                // Empty means either never set or set to null; the two cases cannot be told apart.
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
        /// This TerminalId as Terminal Id.
        /// </summary>
        public string TerminalId
        {
            get
            {
                return _TerminalId;
            }
            set
            {
                // Same null-to-empty rule as the other identifiers.
                if (value == null)
                {
                    _TerminalId = string.Empty;
                }
                else
                {
                    _TerminalId = value;
                }
            }
        }

        /// <summary>
        /// This IsSubuser as Is Subuser.
        /// </summary>
        public bool IsSubuser
        {
            get
            {
                return _IsSubuser;
            }
            set
            {
                // Both branches store the same result: false when value is false, and value (true)
                // otherwise, so the flag always equals what was assigned.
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
        /// This IsQrCodeEnable as Is Qr Code Enable.
        /// </summary>
        public bool IsQrCodeEnable
        {
            get
            {
                return _IsQrCodeEnable;
            }
            set
            {
                // Same pass-through pattern as IsSubuser; the flag reads back what was assigned.
                if (value == false)
                {
                    _IsQrCodeEnable = false;
                }
                else
                {
                    _IsQrCodeEnable = value;
                }
            }
        }

        /// <summary>
        /// This IsOnlineReceiptUrlEnable as Is Online Receipt Url Enable.
        /// </summary>
        public bool IsOnlineReceiptUrlEnable
        {
            get
            {
                return _IsOnlineReceiptUrlEnable;
            }
            set
            {
                // Same pass-through pattern; true or false is stored unchanged.
                if (value == false)
                {
                    _IsOnlineReceiptUrlEnable = false;
                }
                else
                {
                    _IsOnlineReceiptUrlEnable = value;
                }
            }
        }

        /// <summary>
        /// This IsCustomerInformationEnable as Is Customer Information Enable.
        /// </summary>
        public bool IsCustomerInformationEnable
        {
            get
            {
                return _IsCustomerInformationEnable;
            }
            set
            {
                // Same pass-through pattern as the other receipt flags.
                if (value == false)
                {
                    _IsCustomerInformationEnable = false;
                }
                else
                {
                    _IsCustomerInformationEnable = value;
                }
            }
        }

        /// <summary>
        /// This IsModifierGroupNameEnable as IsModifierGroupName Enable.
        /// </summary>
        public bool IsModifierGroupNameEnable
        {
            get
            {
                return _IsModifierGroupNameEnable;
            }
            set
            {
                // Same pass-through pattern as the other receipt flags.
                if (value == false)
                {
                    _IsModifierGroupNameEnable = false;
                }
                else
                {
                    _IsModifierGroupNameEnable = value;
                }
            }
        }

        /// <summary>
        /// This IsLinesItemEnable as Is Lines Item Enable.
        /// </summary>
        public bool IsLinesItemEnable
        {
            get
            {
                return _IsLinesItemEnable;
            }
            set
            {
                // Same pass-through pattern as the other receipt flags.
                if (value == false)
                {
                    _IsLinesItemEnable = false;
                }
                else
                {
                    _IsLinesItemEnable = value;
                }
            }
        }

        /// <summary>
        /// This IsCaisherNameEnable as IsCaisher Name Enable.
        /// </summary>
        public bool IsCaisherNameEnable
        {
            get
            {
                return _IsCaisherNameEnable;
            }
            set
            {
                // Same pass-through pattern as the other receipt flags.
                if (value == false)
                {
                    _IsCaisherNameEnable = false;
                }
                else
                {
                    _IsCaisherNameEnable = value;
                }
            }
        }

        /// <summary>
        /// IsNotification and AlternateEmailId have no backing fields; AlternateEmailId reads null
        /// until assigned, unlike EmailId.
        /// </summary>
        public bool IsNotification { get; set; }
        public string AlternateEmailId { get; set; }

        /// <summary>
        /// This Parent_UserId as parent user id.
        /// </summary>
        public int? Parent_UserId
        {
            get
            {
                return _Parent_UserId;
            }
            set
            {
                // Null is replaced by 0 rather than stored, so HasValue is true on every read and
                // callers cannot tell an assigned null from an assigned 0.
                if (value == null)
                {
                    _Parent_UserId = 0;
                }
                else
                {
                    // Non-null values, negatives included, are stored as given.
                    _Parent_UserId = value;
                }
            }
        }

        /// <summary>
        /// This BackgroundImagePath as customer background image url.
        /// </summary>
        public string BackgroundImagePath
        {
            get
            {
                return _BackgroundImagePath;
            }
            set
            {
                // Same null-to-empty rule as the other field-backed strings.
                if (value == null)
                {
                    _BackgroundImagePath = string.Empty;
                }
                else
                {
                    _BackgroundImagePath = value;
                }
            }
        }


        /// <summary>
        /// This LogoImagePath as customer logo image url.
        /// </summary>
        public string LogoImagePath
        {
            get
            {
                return _LogoImagePath;
            }
            set
            {
                // Same null-to-empty rule; this logo path is kept apart from
                // ReceiptConfigurationLogoImagePath.
                if (value == null)
                {
                    _LogoImagePath = string.Empty;
                }
                else
                {
                    _LogoImagePath = value;
                }
            }
        }
        /// <summary>
        /// Nullable bool auto-property with no default, so it has three readable states: null
        /// (never set or set to null), true and false.
        /// </summary>
        public bool? IsBelviriaGo { get; set; }

        /// <summary>
        /// Plain auto-properties; unlike the field-backed strings above, these read null until
        /// assigned.
        /// </summary>
        public string CardType { get; set; }

        public string ControlNumber { get; set; }

        public string MerchantZipCode { get; set; }

        /// <summary>
        /// This UserFullName as User First Last Name.
        /// </summary>
        public string UserFullName
        {
            get
            {
                return _UserFullName;
            }
            set
            {
                // UserFullName keeps the null-to-empty rule, so it reads "" rather than null when
                // unset.
                if (value == null)
                {
                    _UserFullName = string.Empty;
                }
                else
                {
                    _UserFullName = value;
                }
            }
        }
        /// <summary>
        /// The time zone is kept as unparsed text; no conversion happens in this class.
        /// </summary>
        public string MerchantTimeZone { get; set; }              

        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// The explicit 0 initializers equal the default for double; tax values are stored as
        /// assigned with no range check, so negative values pass through.
        /// </summary>
        public double SaleTax { set; get; } = 0;
        public double MunicipalTax { set; get; } = 0;
        public double ServiceTax { set; get; } = 0;
        /// <summary>
        /// A string, so no time parsing or validation happens here.
        /// </summary>
        public string AutoHostTime { get; set; }
        /// <summary>
        /// Flags without backing fields; each starts false until assigned.
        /// </summary>
        public bool Is_ELVIBEX_Processor { get; set; }
        public bool IsSevenPercentSuri { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        /// <summary>
        /// Auto-properties that start null, unlike the field-backed strings.
        /// </summary>
        public string Mstreet { get; set; }
        public string TapMerchantId { get; set; }
        /// <summary>
        /// The Rc-prefixed strings are auto-properties that start null, so code building output
        /// from them must handle null, unlike the field-backed strings such as LogoImagePath.
        /// </summary>
        public string RcBusinessName { get; set; }
        public string RcAddress { get; set; }

        public string RcCity { get; set; }

        public string RcState { get; set; }

        public string RcPostalCode { get; set; }

        public string RcPhoneNumber { get; set; }

        public string RcCustomerHeaderText { get; set; }

        public string RcCustomerFooterText { get; set; }

        /// <summary>
        /// Same nullable behaviour as the other Rc-prefixed members.
        /// </summary>
        public string RcModifier { get; set; }

        //Merchant language information
        public string MerchantLanguage { get; set; }

        //Configure Receipt for adding space after the QR code. 
        public bool IsAddSpace { get; set; }

        /// <summary>
        /// Kept apart from LogoImagePath and lacks its null-to-empty handling, so the two can
        /// differ and this one can read null.
        /// </summary>
        public string ReceiptConfigurationLogoImagePath { get; set; }

        /// <summary>
        /// Has no initializer and starts at the double default of 0.
        /// </summary>
        public double ReduceStateTax { get; set; }

        /// <summary>
        /// Flags with no backing field; each starts false.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        public bool IsOrderNoteEnables { get; set; }
        /// <summary>
        /// An auto-property, so it reads null until assigned, unlike the field-backed Address.
        /// </summary>
        public string BusinessAddress { get; set; }
        #endregion
    }
}
