/*
 * Holds a status row with an int StatusId, a name, and creator and modifier ids and dates; every
 * field except StatusId may be null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetStatusById_Result
    {
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifyBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifyOn { get; set; }
    }
}
