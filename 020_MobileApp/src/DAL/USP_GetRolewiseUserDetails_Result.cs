/*
 * Holds one user with role data. IsSubuser is an int here rather than a bool, and RoleId and
 * Parent_UserId may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class USP_GetRolewiseUserDetails_Result
    {
        public string EmailId { get; set; }
        public Nullable<int> RoleId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int UserId { get; set; }
        public Nullable<int> Parent_UserId { get; set; }
        public string RoleName { get; set; }
        public int IsSubuser { get; set; }
    }
}
