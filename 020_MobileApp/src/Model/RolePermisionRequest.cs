/*
 * Identifies the requesting user only by LoggedInUserName and ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RolePermisionRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
    }
}
