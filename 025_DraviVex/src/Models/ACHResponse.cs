/*
 * Carries a result, a result id and an error text, all as strings.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class ACHResponse
    {
        public string Result { get; set; }
        public string ResultId { get; set; }
        public string Error { get; set; }
    }
}
