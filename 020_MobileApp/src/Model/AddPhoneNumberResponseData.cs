/*
 * Reports whether a phone number and an email were added, and whether the OTP was verified, which
 * can be unset.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AddPhoneNumberResponseData
    {
        public bool IsPhoneAdded { get; set; }
        public bool IsEmailAdded { get; set; }
        public bool? IsOTPVerified { get; set; }
    }
}
