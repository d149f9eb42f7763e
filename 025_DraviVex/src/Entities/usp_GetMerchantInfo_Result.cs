/*
 * Holds one merchant-info row: contact details, merchant and terminal ids, parent links for
 * sub-users, card type, notification settings, language and logo path.
 */
namespace DraviVex.Entities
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
        /// <summary>
        /// Spelled Parent_merchantId here but Parent_MerchantId in the other merchant results, so
        /// copying between them cannot rely on identical names.
        /// </summary>
        public string Parent_merchantId { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// IsSubuser is an int, not a bool.
        /// </summary>
        public int IsSubuser { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string AlternateEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string UserLanguage { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public string LogoImagePath { get; set; }
    }
}
