/*
 * Describes one module with its name, an optional group id, a group name and an IsAllow flag.
 */
namespace MobileApp.Model
{
    public class ModuleDetail
    {
        public int ModuleID { get; set; }

        public string ModuleName { get; set; }

        public string ModuleGroupName { get; set; }

        public bool IsAllow { get; set; }

        public int? ModuleGroupId { get; set; }
    }
}
