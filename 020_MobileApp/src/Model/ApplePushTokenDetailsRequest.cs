/*
 * Request that pairs a RequestId with a push token string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ApplePushTokenDetailsRequest
    {
        public string RequestId { get; set; }
        public string PushToken { get; set; }
    }
}
