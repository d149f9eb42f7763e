/*
 * Holds one reassignment row: a required int Id, optional int user references, an optional date
 * range and an optional active flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_sp_GetAssignmentById_Result
    {
        public int Id { get; set; }
        /// <summary>
        /// UserName and ReassignTo are both nullable ints.
        /// </summary>
        public Nullable<int> UserName { get; set; }
        public Nullable<int> ReassignTo { get; set; }
        public Nullable<System.DateTime> FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
