/*
 * Carries Status and Message strings and a nullable ReturnRoleID, which is null when no id was
 * set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_AddCustomRole_Result
    {
        public string Status { get; set; }
        public string Message { get; set; }
        public Nullable<int> ReturnRoleID { get; set; }
    }
}
