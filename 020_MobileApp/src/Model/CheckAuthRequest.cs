/*
 * Carries a merchant ID and a token as two plain strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CheckAuthRequest
    {
        public string merchantId { get; set; }
        public string token { get; set; }
    }
}
