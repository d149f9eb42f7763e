/*
 * Holds a numeric TwilioId and three strings: the account id, the auth token and TwilioShort.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class TwilioDetails
    {
        public int TwilioId { get; set; }
        public string TwilioAccountId { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioShort { get; set; }
    }
}
