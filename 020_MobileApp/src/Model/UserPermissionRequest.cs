/*
 * Permission lookup request naming merchant, terminal and a Type string, with the caller's user
 * name and parent user id.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserPermissionRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Type { get; set; }
    }
}
