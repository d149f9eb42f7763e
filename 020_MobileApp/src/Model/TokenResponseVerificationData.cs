/*
 * Token verification result: user id, email and names, IsTokenVerified, TapMerchantId, and the
 * expiry time kept as a string, not a DateTime.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TokenResponseVerificationData
    {
        public int UserId { get; set; }
        public string EmailId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string TokenExpiaryTime { get; set; }
        public bool IsTokenVerified { get; set; }
        public string TapMerchantId { get; set; }
    }
}
