/*
 * Pairs an int role id with its role name string.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetRoleName_Result
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; }
    }
}
