/*
 * Device PIN request with the PIN kept as a string, so leading zeros survive, plus an active flag,
 * language and caller fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserDevicePinrequest
    {
        public string Language { get; set; }
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string DevicePIN { get; set; }
        public bool IsActive { get; set; }
    }
}
