/*
 * Pairs a role's id and name with an IsAllow flag that defaults to false.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RoleDetails
    {
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public bool IsAllow { get; set; }
    }
}
