/*
 * Holds one mobile sub-user: email and phone contacts with alternates, the merchant ID, an OTP
 * value, and flags for active, deleted, OTP-verified and added contacts.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileUserDetails
    {
        public int SubUserId { get; set; }
        public string AlternateEmailId { get; set; }
        public string AlternateMobileNumber { get; set; }
        public string EmailId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public bool IsEmailAdded { get; set; }
        public bool IsOTPVerified { get; set; }
        public bool IsPhoneAdded { get; set; }
        public string MerchantID { get; set; }
        public string OTP { get; set; }
    }
}
