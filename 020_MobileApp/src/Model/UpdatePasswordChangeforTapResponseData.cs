/*
 * Password change payload carrying Username and EmailId strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdatePasswordChangeforTapResponseData
    {
        public string Username { get; set; }
        public string EmailId { get; set; }
    }
}
