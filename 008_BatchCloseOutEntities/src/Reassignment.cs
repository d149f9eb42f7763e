/*
 * Plain data holder for one reassignment entry: two nullable integer user fields, an optional date
 * range, a creator and two flags, with no logic or validation.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Reassignment
    {
        public int Id { get; set; }
        public int? UserName { get; set; }
        public int? ReassignTo { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreateOn { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsDactiveted { get; set; }
    }
}
