/*
 * Carries a new password for the user named by LoggedInUsername and ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ResetPasswordRequestChanges
    {
        public string LoggedInUsername { get; set; }
        public int ParentUserId { get; set; }
        public string NewPassword { get; set; }
    }
}
