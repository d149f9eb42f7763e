/*
 * One login request type holding credentials, device and app details, an OTP with SendVia,
 * PhoneNumber and IsAlternatEmail; fields not set stay null, 0 or false. UserName,
 * LoggedInUserName and Email are separate strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserLoginRequest
    {
        public string UserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsRetail { get; set; }
        public string AppName { get; set; }
        public string Language { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string DeviceUUID { get; set; }
        public string ApplicationVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string SystemVersion { get; set; }
        public string LoggedInUserName { get; set; }
        public string OTP { get; set; }
        public string SendVia { get; set; }
        public int UserId { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsAlternatEmail { get; set; }
    }
}
