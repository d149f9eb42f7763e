/*
 * Describes one module and its group, where ModuleGroupId may be null, with RoleAcess holding a
 * RoleDetails list of per-role IsAllow flags.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class RolePermisionResponse
    {
        public string ModuleName { get; set; }
        public int ModuleID { get; set; }
        public string ModuleGroupName { get; set; }
        public int? ModuleGroupId { get; set; }
        public List<RoleDetails> RoleAcess { get; set; }
    }
}
