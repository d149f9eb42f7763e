using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold sales ad hoc reports data.
    /// </summary>
    public class AdHocReport_Filter
    {
        /// <summary>
        /// Creator and creation date are required; the modified pair stays null until an edit.
        /// </summary>
        public int filterid { get; set; }

        public string FilterName { get; set; }

        public bool? IsActive { get; set; }

        public int CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
