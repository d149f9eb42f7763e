/*
 * Carries Message and StatusCode strings along with a numeric StatusId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Status
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public int StatusId { get; set; }
    }
}
