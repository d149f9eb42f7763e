/*
 * Status-only reply made of Message, StatusCode and Status strings, with no payload.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DeleteOpenOrderResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
    }
}
