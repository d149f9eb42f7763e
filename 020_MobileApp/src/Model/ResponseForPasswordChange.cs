/*
 * Its ResponseData is a ForgetOrResetPasswordRequest, so the reply uses a request type as its
 * payload.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ResponseForPasswordChange
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public ForgetOrResetPasswordRequest ResponseData { get; set; }
        public string Message { get; set; }
    }
}
