/*
 * Holds a list of Blepayment devices and one Status object.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DevicesResponseBody
    {
        public List<Blepayment> BLEDevices { get; set; }
        public Status Status { get; set; }
    }
}
