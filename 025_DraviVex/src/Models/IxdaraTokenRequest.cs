/*
 * Pairs a UserName string with a Token string.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraTokenRequest
    {
        public string UserName { get; set; }
        public string Token { get; set; }
    }
}
