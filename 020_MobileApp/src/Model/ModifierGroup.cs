/*
 * Data shape for a named group of modifiers with an active flag, audit fields and optional maximum
 * and minimum counts. The dates are kept as strings.
 */
using ClosedXML.Excel;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ModifierGroup
    {
        public int id { get; set; }
        public string ModifierGroupName { get; set; }
        public bool IsActive { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        /// <summary>
        /// Holds the group's modifiers as ModifierRequest items and stays null until it is set.
        /// </summary>
        public List<ModifierRequest> modifiers { get; set; }
        public int? Maximum { get; set; }
        public int? Minimum { get; set; }
    }
}
