/*
 * Password reply with a boolean status and an int statusCode, and no message.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TapPasswordResponse
    {
        public bool status { get; set; }
        public int statusCode { get; set; }
    }
}
