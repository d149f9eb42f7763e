/*
 * Wraps a single string Resp for an API token reply.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class APITokenResponse
    {
        public string Resp { get; set; }
    }
}
