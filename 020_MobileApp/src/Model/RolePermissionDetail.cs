/*
 * Groups a role's id and name with the list of ModuleDetail entries attached to it.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RolePermissionDetail
    {
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public List<ModuleDetail> ModuleDetails { get; set; }
    }
}
