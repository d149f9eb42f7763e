/*
 * Holds one merchant user's names, contact details, merchant and terminal ids, parent links, and
 * notification and language settings as plain settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMerchantInfo_Result
    {
        #region Default Constructor
        public usp_GetMerchantInfo_Result()
        {   
        }
        #endregion
        
        #region Public Properties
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
        /// IsSubuser is an int here, not a bool, so callers compare it to a number, and any value
        /// other than 0 or 1 is stored unchanged.
        /// </summary>
        public int IsSubuser { get; set; }
        public Nullable<bool> IsBelviriaGo { get; set; }
        public string CardType { get; set; }
        public string AlternateEmailId { get; set; }
        public Nullable<bool> IsNotification { get; set; }
        public string UserLanguage { get; set; }
        /// <summary>
        /// Parent_UserId is nullable while UserId is not, so a missing parent reads null.
        /// </summary>
        public Nullable<int> Parent_UserId { get; set; }
        public string LogoImagePath { get; set; }
        #endregion
    }
    #endregion
}
