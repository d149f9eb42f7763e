/*
 * Asks for a password change for the user named by LoggedInUsername and ParentUserId, with ID held
 * as a Guid rather than an int.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RequestForPasswordChange
    {
        public Guid ID { get; set; }
        public string LoggedInUsername { get; set; }
        public int ParentUserId { get; set; }
        public string RequestType { get; set; }
        public string AppName { get; set; }
        public string NewPassword { get; set; }
    }
}
