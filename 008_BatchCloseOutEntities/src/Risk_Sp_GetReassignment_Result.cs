/*
 * Holds a reassignment row with user names as text, the reassigned user's int id, an optional date
 * span, the creator's name and two nullable flags.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_GetReassignment_Result
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string ReassignTo { get; set; }
        /// <summary>
        /// Non-nullable, so when it is left unset it reads as 0 rather than null.
        /// </summary>
        public int ReasignUserid { get; set; }
        public Nullable<System.DateTime> FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDactiveted { get; set; }
    }
}
