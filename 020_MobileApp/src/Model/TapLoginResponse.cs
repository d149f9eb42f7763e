/*
 * Login reply whose only member is a LoginData payload named data.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapLoginResponse
    {
        public LoginData data { get; set; }
    }
}
