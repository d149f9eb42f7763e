/*
 * Wraps a whole request as one Request string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class WCFRequest
    {
        public string Request { get; set; }
    }
}
