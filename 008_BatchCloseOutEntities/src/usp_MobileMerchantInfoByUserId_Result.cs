/*
 * Plain partial data holder for a merchant user's profile: names, contact, several merchant and
 * terminal ids, parent links for sub-users, display images, and notification and timing settings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileMerchantInfoByUserId_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string ControlNumber { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string TapMerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Parent_MerchantId { get; set; }
        /// <summary>
        /// IsSubuser is an int, not a bool, and Parent_UserId is a plain int, so an unset instance
        /// reads 0 for both. Nothing here limits IsSubuser to 0 and 1.
        /// </summary>
        public int IsSubuser { get; set; }
        public int Parent_UserId { get; set; }
        /// <summary>
        /// Nullable here, while IsBelviriaGo in the receipts result is a plain bool.
        /// </summary>
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public string MerchantZipCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// AutoHostTime is a Nullable&lt;TimeSpan&gt;, so null means no time was set, which is
        /// distinct from TimeSpan.Zero.
        /// </summary>
        public Nullable<System.TimeSpan> AutoHostTime { get; set; }
        public string AlternateEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string MerchantTimeZone { get; set; }
        public string BusinessPhone { get; set; }
        public string MStreet { get; set; }
        public string BusinessAddress { get; set; }
    }
}
