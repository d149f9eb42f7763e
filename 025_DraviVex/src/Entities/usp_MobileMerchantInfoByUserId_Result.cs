/*
 * Holds one merchant-info-by-user-id row. It carries names, contact and address fields, merchant,
 * terminal and tap ids, parent links, images, category code, time zone and notification settings.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_MobileMerchantInfoByUserId_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// UserFullName arrives as its own column; nothing here derives it from FirstName,
        /// MiddleName and LastName.
        /// </summary>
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
        /// IsSubuser and Parent_UserId are non-nullable ints here, while usp_GetMerchantInfo_Result
        /// holds Parent_UserId as int?.
        /// </summary>
        public int IsSubuser { get; set; }
        public int Parent_UserId { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string BackgroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public string MerchantZipCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        /// <summary>
        /// AutoHostTime is a nullable TimeSpan, so callers need HasValue before reading it.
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
