/*
 * Payload with a single IsPhoneAdded flag, false unless set.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserInformationResponseData
    {
        public bool IsPhoneAdded { get; set; }
    }
}
