/*
 * Holds one user record with login, name and contact fields, permission flags and audit data. The
 * permission and deletion flags are plain bools that start false, and CreatedBy and CreatedDate
 * are non-nullable, so a new instance holds 0 and DateTime.MinValue in them until set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class UserDetails
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string UserDescription { get; set; }
        public bool CanView { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public bool CanUpdate { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
        public bool CanResetPassword { get; set; }
    }
}
