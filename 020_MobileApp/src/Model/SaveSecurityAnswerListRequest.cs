/*
 * Sends a Language string and a list of ListSecurityAnswer entries together in one request.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SaveSecurityAnswerListRequest
    {
        public string Language { get; set; }
        public List<ListSecurityAnswer> ListSecurityAnswer { get; set; }
    }
}
