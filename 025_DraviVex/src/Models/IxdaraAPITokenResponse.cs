/*
 * Wraps a single string property, Resp, and nothing else.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraAPITokenResponse
    {
        public string Resp { get; set; }
    }
}
