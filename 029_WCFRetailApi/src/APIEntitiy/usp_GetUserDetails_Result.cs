/*
 * Plain record with the same property names and types as usp_GetAuthenticateUser_Result, kept as
 * its own type, so values move between them only by copying.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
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
        public bool CanView { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanAdd { get; set; }
        public bool CanDelete { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// UpdatedBy is a nullable int, while User holds CreatedBy and ModifiedBy as strings, so
        /// comparing them needs a conversion.
        /// </summary>
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
    }
}
