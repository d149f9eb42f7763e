/*
 * Wraps a single DevicesResponseBody under the Body property.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DevicesResponse
    {
        public DevicesResponseBody Body { get; set; }
    }
}
