/*
 * Holds merchant profile data as plain get/set properties with no behavior. Parent_merchantId and
 * Parent_UserId sit beside the record's own MerchantId and UserId, so one instance carries both
 * its own and its parent's identifiers.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMerchantInfo_Result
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
        /// An int, not a bool, so callers compare it numerically; it reads 0 on a new instance.
        /// </summary>
        public int IsSubuser { get; set; }

        
        public Nullable<bool> IsBelviriaGo { get; set; }

        
        public string CardType { get; set; }

        
        public string AlternateEmailId { get; set; }

        
        public Nullable<bool> IsNotification { get; set; }

        
        public string UserLanguage { get; set; }

        
        /// <summary>
        /// Nullable, so null is possible where no parent value was set.
        /// </summary>
        public Nullable<int> Parent_UserId { get; set; }

        public string LogoImagePath { get; set; }

        public string MerchantZipCode { get; set; }
    }
}
