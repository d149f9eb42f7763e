/*
 * Request carrying a Token string and a UserName.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TokenRequest
    {
        public string Token { get; set; }
        public string UserName { get; set; }
    }
}
