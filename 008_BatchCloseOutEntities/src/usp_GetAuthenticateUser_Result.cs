/*
 * Carries a user's login and profile fields with four permission flags and CanResetPassword. The
 * user key here is named Id, not UserId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class usp_GetAuthenticateUser_Result
    {
        public string UserName { get; set; }
        public int Id { get; set; }
        public string Phone { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string UserDescription { get; set; }
        /// <summary>
        /// CanView, CanUpdate, CanAdd and CanDelete are non-nullable bools, so any flag not set
        /// reads as false.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public string Password { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
    }
}
