/*
 * Token details: the token string, user ID, email, expiry time held as text, and a verified flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GenerateNewTokenResponseData
    {
        public string Token { get; set; }
        public int UserId { get; set; }
        public string EmailId { get; set; }
        public string TokenExpiaryTime { get; set; }
        public bool IsTokenVerified { get; set; }
    }
}
