/*
 * Sends public and private token strings, an ATHMovilID and an IsActive flag for the user named by
 * LoggedInUserName and ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SetATHMovilRequest
    {
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public string PublicToken { get; set; }
        public string PrivateToken { get; set; }
        public int ATHMovilID { get; set; }
        public bool IsActive { get; set; }
    }
}
