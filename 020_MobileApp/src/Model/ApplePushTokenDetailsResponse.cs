/*
 * Reply to a push-token save, with StatusCode, Message and a payload, but no Status field.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ApplePushTokenDetailsResponse
    {
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public ApplePushTokenDetailsResponseData ResponseData { get; set; }
    }
}
