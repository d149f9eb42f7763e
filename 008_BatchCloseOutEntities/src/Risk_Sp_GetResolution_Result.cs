/*
 * Holds a resolution row with an int Id, a name, audit dates and user ids, active and deleted
 * flags, and a user name; every field except Id may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetResolution_Result
    {
        public int Id { get; set; }
        public string ResolutionName { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public string UserName { get; set; }
    }
}
