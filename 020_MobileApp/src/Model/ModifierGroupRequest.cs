/*
 * Request shape for a modifier group. It mirrors ModifierGroup but names its key ModifierGroupID,
 * and it adds the logged-in user name, a start time string, a retail flag and a parent user id.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ModifierGroupRequest
    {
        public int ModifierGroupID { get; set; }
        public string ModifierGroupName { get; set; }
        public string LoggedInUserName { get; set; }
        public bool IsActive { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public List<ModifierRequest> modifiers { get; set; }
        /// <summary>
        /// Maximum and Minimum are nullable, so a value that is left out stays null rather than
        /// becoming zero.
        /// </summary>
        public int? Maximum { get; set; }
        public int? Minimum { get; set; }
        public string StartDateTime { get; set; }
        public bool IsRetail { get; set; }

        public int ParentUserId { get; set; }
    }
}
