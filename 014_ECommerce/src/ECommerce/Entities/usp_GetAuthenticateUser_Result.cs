/*
 * Holds one user row with contact and name fields, a description, permission flags, password,
 * update audit values and status flags.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetAuthenticateUser_Result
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
        /// CanView, CanUpdate, CanAdd, CanDelete and CanResetPassword are plain bools and read
        /// false when unset.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// UpdatedBy and UpdatedDate are nullable, so either may be null.
        /// </summary>
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
    }
}
