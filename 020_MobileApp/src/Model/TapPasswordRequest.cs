/*
 * Password request carrying token, merchantId, newPassword and confirmPassword, all strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapPasswordRequest
    {
        public string token { get; set; }
        public string merchantId { get; set; }
        public string newPassword { get; set; }
        public string confirmPassword { get; set; }
    }
}
