/*
 * Holds one row of user and merchant profile details as settable properties with no behavior. The
 * row includes parent links, card type, language and notification settings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMerchantInfo_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Address { get; set; }
        public string EmailId { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string UpdatedCountryCode { get; set; }
        public string MerchantId { get; set; }
        public string Parent_merchantId { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// IsSubuser is an int, not a bool, so it cannot serve directly as an if condition and must
        /// be compared to a number.
        /// </summary>
        public int IsSubuser { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string AlternateEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string UserLanguage { get; set; }
        /// <summary>
        /// Parent_UserId is nullable while UserId is not. UserId therefore always holds a number (0
        /// if unset), whereas Parent_UserId needs a HasValue check before use.
        /// </summary>
        public Nullable<int> Parent_UserId { get; set; }
        public string LogoImagePath { get; set; }
        public string MerchantZipCode { get; set; }
    }
}
