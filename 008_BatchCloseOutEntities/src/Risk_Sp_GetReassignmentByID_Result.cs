/*
 * Holds a reassignment row with an int Id, user ids, an optional date span, creator, creation time
 * and two nullable flags.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetReassignmentByID_Result
    {
        public int Id { get; set; }
        /// <summary>
        /// UserName and ReassignTo are int? here but strings in Risk_Sp_GetReassignment_Result, so
        /// copying between them needs conversion.
        /// </summary>
        public Nullable<int> UserName { get; set; }
        public Nullable<int> ReassignTo { get; set; }
        public Nullable<System.DateTime> FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDactiveted { get; set; }
    }
}
