/*
 * Envelope around a DecryptedResponseData payload with string Status, StatusCode and Message
 * fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class DecryptedDataResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string Message { get; set; }
        public DecryptedResponseData ResponseData { get; set; }
    }
}
