/*
 * Holds merchant profile data and a cash-receipt response as plain data objects. Neither class has
 * behaviour beyond its setters. Most string properties go through setters that turn null into an
 * empty string, and their backing fields start as empty strings, so reading them never yields null
 * whether or not they were ever assigned. A handful of auto-properties skip this and can still
 * hold null, so callers must check those separately. Parent_UserId follows the same idea for a
 * nullable int, collapsing null to 0.
 */
using Newtonsoft.Json;

namespace DraviVex.Models
{
    /// <summary>
    /// Carries identity, contact, hierarchy and display settings for one merchant user. Nothing
    /// here checks formats or lengths, so an empty string can mean either missing input or an
    /// explicit null.
    /// </summary>
    public class IxdaraMerchantInfo
    {
        public int UserId { get; set; }
        /// <summary>
        /// Assigning null stores string.Empty, so setting FirstName to null and then reading it
        /// returns "" rather than null. Every other guarded string property below repeats this
        /// pattern, and a change to one should be mirrored in the rest to keep their behaviour
        /// consistent.
        /// </summary>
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
        public string Mstreet
        {
            get { return _Mstreet; }
            set {
                if (value == null)
                {
                    _Mstreet = string.Empty;
                }
                else
                {
                    _Mstreet = value;
                }
            }
        }
        public string City
        {
            get { return _City; }
            set {
                if (value == null)
                {
                    _City = string.Empty;
                }
                else
                {
                    _City = value;
                }
            }
        }
        public string State
        {
            get { return _State; }
             set {
                if (value == null)
                {
                    _State = string.Empty;
                }
                else
                {
                    _State = value;
                }
            }
        }
        /// <summary>
        /// Guarded against null, unlike AlternateEmailId further down, which is an auto-property
        /// and reads as null until set.
        /// </summary>
        public string EmailId
        {
            get { return _EmailId; }
            set {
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
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set {
                if(value == null)
                {
                    _PhoneNumber = string.Empty;
                }
                else
                {
                    _PhoneNumber = value; 
                }
            }
        }
        public string CountryCode
        {
            get { return _CountryCode; }
            set {
                if(value == null)
                {
                    _CountryCode = string.Empty;
                }
                else
                {
                    _CountryCode = value; 
                }
            }
        }
        public string MerchantName
        {
            get { return _MerchantName; }
            set {
                if(value == null)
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
        /// Stored as a string and normalised to empty on null, so an empty value here cannot be
        /// told apart from an identifier that was assigned null.
        /// </summary>
        public string MerchantId
        {
            get { return _MerchantId; }
            set {
                if(value == null)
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
        /// Both branches store the incoming value unchanged, so this behaves like a plain
        /// assignment. The same holds for IsElvibexOptBlue and IsElvibexProcessor.
        /// </summary>
        public bool IsSubuser
        {
            get { return _IsSubuser; }
            set {
                if(!value)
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
        /// Null is never returned, so code checking whether a parent merchant id is present must
        /// test for an empty string rather than for null.
        /// </summary>
        public string Parent_MerchantId
        {
            get { return _Parent_MerchantId; }
            set {
                if(value == null)
                {
                    _Parent_MerchantId = string.Empty;
                }
                else
                {
                    _Parent_MerchantId = value; 
                }
                }
        }


        public string TerminalId
        {
            get { return _TerminalId; }
            set {
                if(value == null)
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
        /// Plain auto-property with no guard; a new instance reads false.
        /// </summary>
        public bool IsNotification { get; set; }

        public string AlternateEmailId { get; set; }
        /// <summary>
        /// Declared nullable, but the setter replaces null with 0 and the field starts at 0, so the
        /// getter never returns null. For example, assigning null and then reading gives 0, which
        /// callers cannot tell apart from an explicit 0.
        /// </summary>
        public int? Parent_UserId
        {
            get { return _Parent_UserId; }
            set
            {
                _Parent_UserId = value ?? 0;
            }
        }

        /// <summary>
        /// Reads as an empty string when no path was supplied or null was assigned, so an empty
        /// result is the sign that no image path is set; the logo path below behaves the same way.
        /// </summary>
        public string BackgroundImagePath
        {
            get { return _BackgroundImagePath; }
            set
            {
                if(value == null)
                {
                    _BackgroundImagePath = string.Empty;
                }
                else
                {
                    _BackgroundImagePath = value;
                }
            }
        }
        public string LogoImagePath
        {
            get { return _LogoImagePath; }
            set
            {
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

        public bool IsElvibexOptBlue
        {
            get { return _IsElvibexOptBlue; }
            set
            {
                if (!value)
                {
                    _IsElvibexOptBlue = false;
                }
                else
                {
                    _IsElvibexOptBlue = value;
                }
            }

        }

        public bool IsElvibexProcessor
        {
            get { return _IsElvibexProcessor; }
            set
            {
                if (!value)
                {
                    _IsElvibexProcessor = false;
                }
                else
                {
                    _IsElvibexProcessor = value;
                }
            }
        }

        /// <summary>
        /// Nullable bool with no guard, so it has three states: null when never set or assigned
        /// null, plus true and false.
        /// </summary>
        public bool? IsBelviriaGo { get; set; }

        /// <summary>
        /// This and the following string auto-properties have no null guard and no initialiser, so
        /// each reads as null until assigned.
        /// </summary>
        public string CardType { get; set; }

        public string MccCode { get; set; }

        public string MerchantZipCode { get; set; }

        public string MerchantTimeZone { get; set; }

        public string MerchantCategoryCode { get; set; }

        /// <summary>
        /// Field initialisers run before any constructor body, so a new instance already holds
        /// empty strings here. This is what keeps the getters non-null even for properties that a
        /// caller or deserializer never touches.
        /// </summary>
        private string _FirstName = string.Empty;
        private string _MiddleName = string.Empty;
        private string _LastName = string.Empty;
        private string _Address = string.Empty;
        private string _Mstreet = string.Empty;
        private string _City = string.Empty;
        private string _State = string.Empty;
        private string _EmailId = string.Empty;
        private string _PhoneNumber = string.Empty;
        private string _CountryCode = string.Empty;
        private string _MerchantName = string.Empty;
        private string _MerchantId = string.Empty;
        private string _Parent_MerchantId = string.Empty;
        private string _TerminalId = string.Empty;
        /// <summary>
        /// A bool field would default to false anyway; these explicit initialisers match the
        /// setters' false branch.
        /// </summary>
        private bool _IsSubuser = false;
        /// <summary>
        /// Starts at 0 rather than null, matching what the Parent_UserId setter stores for null.
        /// </summary>
        private int? _Parent_UserId = 0;
        private string _BackgroundImagePath = string.Empty;
        private string _LogoImagePath = string.Empty;
        private bool _IsElvibexOptBlue = false;
        private bool _IsElvibexProcessor = false;
    }

    /// <summary>
    /// Response wrapper for a cash receipt. Status, StatusCode and Message are null-guarded the
    /// same way as the merchant strings, while ResponseData is an unguarded reference that stays
    /// null until assigned.
    /// </summary>
    public class VeriPhoneCashReceiptResponse
    {
        /// <summary>
        /// Returns "" rather than null when nothing was assigned or null was assigned, so string
        /// comparisons and Length checks on it need no null test.
        /// </summary>
        public string Status { 
            get
            {
                return _Status;
            } 
            set
            {
                if(value == null)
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
        /// Same null-to-empty rule as Status; an empty code means none was supplied.
        /// </summary>
        public string StatusCode {
            get { return _StatusCode; }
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
        public string Message {
            get { return _Message; }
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
        /// Callers must null-check this before reading its members; unlike the strings above it has
        /// no default object.
        /// </summary>
        public IxdaRaCashReceiptResponseData ResponseData { get; set; }

        /// <summary>
        /// Initialised to empty so a freshly created response reports empty status fields rather
        /// than null.
        /// </summary>
        private string _Status = string.Empty;
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;
    }
}
