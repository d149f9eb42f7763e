/*
 * Reports the save result through Status, StatusCode and Message strings, with no payload.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SaveSecurityQuestionResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
    }
}
