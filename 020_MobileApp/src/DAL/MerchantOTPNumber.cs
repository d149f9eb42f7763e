/*
 * Holds email and phone OTP values for a user, each with its own generate time, expiry time and
 * used flag, along with the user's name, contact details, an active flag and an optional sub-user
 * id.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MerchantOTPNumber
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string PhoneNumber { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string EmailOTPNumber { get; set; }
        public Nullable<System.DateTime> EmailOTPGenerateDateTime { get; set; }
        /// <summary>
        /// Expiry times and used flags are nullable, so IsEmailOTPUsed == true treats a missing
        /// flag as not used, and comparing a null expiry with any time gives false.
        /// </summary>
        public Nullable<System.DateTime> EmailOTPExpiryDateTime { get; set; }
        public Nullable<bool> IsEmailOTPUsed { get; set; }
        public string PhoneOTPNumber { get; set; }
        public Nullable<System.DateTime> PhoneOTPGenerateDateTime { get; set; }
        public Nullable<System.DateTime> PhoneOTPExpiryDateTime { get; set; }
        public Nullable<bool> IsPhoneOTPUsed { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> SubUserId { get; set; }
    }
}
