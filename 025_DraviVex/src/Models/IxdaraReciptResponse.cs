/*
 * Holds a StateMessage string and a StatusCode string, and nothing more.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraReciptResponse
    {
        public string StateMessage { get; set; }
        public string StatusCode { get; set; }
    }
}
