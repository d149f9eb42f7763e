/*
 * Holds the merchant details carried by ReceiptResponseData.MerchantInfo: names, contact details,
 * identifiers, parent account links and image paths. Its string setters turn null or empty input
 * into String.Empty, and the backing fields start as String.Empty, so these properties never
 * return null. Parent_UserId does the same with null and 0. AlternateEmailId, CardType,
 * IsNotification and IsBelviriaGo are plain auto-properties and keep whatever is assigned,
 * including null.
 */
using System;

namespace TwilioMessageServices.Model
{
    public class TwilioMerchantInfo
    {
        private String _FirstName = String.Empty;
        private String _MiddleName = String.Empty;
        private String _LastName = String.Empty;
        private String _Address = String.Empty;
        private String _EmailId = String.Empty;
        private String _PhoneNumber = String.Empty;
        private String _CountryCode = String.Empty;
        private String _MerchantName = String.Empty;
        private String _MerchantId = String.Empty;
        private Boolean _IsSubuser = false;
        private String _Parent_MerchantId = String.Empty;
        private String _TerminalId = String.Empty;
        /// <summary>
        /// An int? field that starts at 0 rather than null, matching the setter's null-to-0 rule.
        /// </summary>
        private int? _Parent_UserId = 0;
        private String _BackgroundImagePath = String.Empty;
        private String _LogoImagePath = String.Empty;

        /// <summary>
        /// Plain auto-property with no backing field; reads 0 until set.
        /// </summary>
        public int UserId
        {
            get;
            set;
        }
        public String FirstName
        {
            get { return _FirstName; }
            // Unlike ReceiptResponseData, where empty becomes "N/A", here both null and empty
            // become String.Empty, so an empty value reads as "" either way.
            set { _FirstName = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String MiddleName
        {
            get { return _MiddleName; }
            set { _MiddleName = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String LastName
        {
            get { return _LastName; }
            set { _LastName = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String Address
        {
            get { return _Address; }
            set { _Address = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String EmailId
        {
            get { return _EmailId; }
            set { _EmailId = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String CountryCode
        {
            get { return _CountryCode; }
            set { _CountryCode = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String MerchantName
        {
            get { return _MerchantName; }
            set { _MerchantName = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String MerchantId
        {
            get { return _MerchantId; }
            set { _MerchantId = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public Boolean IsSubuser
        {
            get { return _IsSubuser; }
            // The conditional yields the same bool it receives, so the value is stored unchanged.
            set { _IsSubuser = (value == true ? true : false); }
        }
        public String Parent_MerchantId
        {
            get { return _Parent_MerchantId; }
            set { _Parent_MerchantId = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String TerminalId
        {
            get { return _TerminalId; }
            set { _TerminalId = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public bool IsNotification { get; set; }
        /// <summary>
        /// No substitution, so unlike EmailId this can read null.
        /// </summary>
        public String AlternateEmailId { get; set; }
        public int? Parent_UserId
        {
            get { return _Parent_UserId; }
            // null becomes 0, so a missing parent reads 0 and looks the same as an explicit 0;
            // HasValue is always true, both before and after any set.
            set { _Parent_UserId = (value == null ? 0 : value); }
        }
        public String BackgroundImagePath
        {
            get { return _BackgroundImagePath; }
            set { _BackgroundImagePath = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        public String LogoImagePath
        {
            get { return _LogoImagePath; }
            set { _LogoImagePath = (String.IsNullOrEmpty(value) == true ? String.Empty : value); }
        }
        /// <summary>
        /// Nullable bool, so null, true and false are three distinct states.
        /// </summary>
        public bool? IsBelviriaGo { get; set; }

        public string CardType { get; set; }
    }
}
