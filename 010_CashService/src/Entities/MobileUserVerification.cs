/*
 * Holds one OTP check for a user: the OTP, a nullable verified flag, a creation time and a
 * nullable user ID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileUserVerification
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsOTPVerified { get; set; }
        public string OTP { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
