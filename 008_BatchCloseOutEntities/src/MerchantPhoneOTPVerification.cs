/*
 * Records one OTP issued for an email and phone pair, whether it was verified, and when the row
 * was created.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantPhoneOTPVerification
    {
        public long ID { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string OTP { get; set; }
        public bool IsOTPVerified { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
