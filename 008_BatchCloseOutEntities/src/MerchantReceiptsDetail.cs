/*
 * Holds one flat row of user and merchant details: names, contact data, business address, merchant
 * and terminal ids, image paths, category and zip codes, a notification flag and a time zone, with
 * no navigation properties.
 */
namespace BatchCloseOut.Entities
{
    public partial class MerchantReceiptsDetail
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// UserFullName is a stored value of its own, not built from FirstName, MiddleName and
        /// LastName, so it can differ from them.
        /// </summary>
        public string UserFullName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessName { get; set; }
        public string UpdatedCountryCode { get; set; }
        /// <summary>
        /// MerchantId is a string here, unlike the long MerchantId of the onboarding entities, so
        /// matching the two needs a conversion.
        /// </summary>
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public bool IsBelviriaGo { get; set; }
        public string BackGroundImagePath { get; set; }
        public string LogoImagePath { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string MerchantZipCode { get; set; }
        public string AlternateEmailId { get; set; }
        public bool IsNotification { get; set; }
        /// <summary>
        /// MerchantTimeZone is free text, so turning it into a TimeZoneInfo needs a lookup that can
        /// fail on unknown values.
        /// </summary>
        public string MerchantTimeZone { get; set; }
        public string BusinessAddress { get; set; }
    }
}
