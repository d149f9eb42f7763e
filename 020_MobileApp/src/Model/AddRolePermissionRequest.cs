/*
 * Request to assign role permissions: the logged-in user name, a parent user id, a list of
 * RoleDetails and a module id.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AddRolePermissionRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public List<RoleDetails> RoleAcess { get; set; }
        public int ModuleId { get; set; }
    }
}
