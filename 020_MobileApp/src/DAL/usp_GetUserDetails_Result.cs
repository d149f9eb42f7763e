/*
 * User record with contact fields, four permission flags, a password string and deletion state.
 * UpdatedBy is a nullable int, unlike the string CreatedBy and ModifiedBy of the other user
 * records here.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetUserDetails_Result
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
        /// Each permission flag is a separate bool defaulting to false; in this type no flag
        /// implies another.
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
    }
}
