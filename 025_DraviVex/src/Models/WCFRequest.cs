/*
 * Wraps the whole request as one string in the Request property.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class WCFRequest
    {
        public string Request { get; set; }
    }
}
