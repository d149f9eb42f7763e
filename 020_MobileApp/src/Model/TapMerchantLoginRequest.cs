/*
 * Merchant login request holding lowercase-named email and password strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapMerchantLoginRequest
    {
        public string email { get; set; }
        public string password { get; set; }
    }
}
