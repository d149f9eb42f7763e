/*
 * Returns an int ATHMovilId alongside a GetATHMovilDetail payload and the Message, Status and
 * StatusCode strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SetATHMovilResponse
    {
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public int ATHMovilId { get; set; }
        public GetATHMovilDetail ResponseData { get; set; }
    }
}
