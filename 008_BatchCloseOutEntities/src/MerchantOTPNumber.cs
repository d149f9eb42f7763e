/*
 * Stores one user's one-time codes over two independent channels, email and phone, each with its
 * own code, generation time, expiry time and used flag, plus a copy of the user's name and contact
 * details.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantOTPNumber
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// SubUserId is nullable, so a row can belong to the main user alone.
        /// </summary>
        public Nullable<int> SubUserId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string PhoneNumber { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string EmailOTPNumber { get; set; }
        public Nullable<System.DateTime> EmailOTPGenerateDateTime { get; set; }
        /// <summary>
        /// Expiry and used values are only stored. Nothing in this class compares the expiry with
        /// the current time or sets the used flags, and a null expiry has no meaning defined here.
        /// </summary>
        public Nullable<System.DateTime> EmailOTPExpiryDateTime { get; set; }
        public Nullable<bool> IsEmailOTPUsed { get; set; }
        public string PhoneOTPNumber { get; set; }
        public Nullable<System.DateTime> PhoneOTPGenerateDateTime { get; set; }
        public Nullable<System.DateTime> PhoneOTPExpiryDateTime { get; set; }
        public Nullable<bool> IsPhoneOTPUsed { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
    }
}
