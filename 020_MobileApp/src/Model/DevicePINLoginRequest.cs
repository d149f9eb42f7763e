/*
 * Login request built from a device PIN and a device UUID, with a retail flag and the caller's
 * identifiers.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DevicePINLoginRequest
    {
        public string DevicePIN { get; set; }
        public string DeviceUUID { get; set; }
        public bool IsRetail { get; set; }
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
    }
}
