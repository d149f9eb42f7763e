/*
 * Holds a status row like Risk_Sp_GetStatusById_Result plus a UserName string; the two are
 * separate types, with no conversion between them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_Status_Result
    {
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifyBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> ModifyOn { get; set; }
        public string UserName { get; set; }
    }
}
