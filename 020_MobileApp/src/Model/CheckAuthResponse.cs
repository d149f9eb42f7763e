/*
 * Wraps a single LoginData object in the lowercase data property.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CheckAuthResponse
    {
        public LoginData data { get; set; }
    }
}
