/*
 * Join row linking one role to one menu through RoleID and MenuID, with navigation properties to
 * both sides.
 */
namespace MobileApp.DAL
{
    public partial class AspNetRolesMenu
    {
        public int SNo { get; set; }
        public int RoleID { get; set; }
        public int MenuID { get; set; }
    
        public virtual AspNetMenu AspNetMenu { get; set; }
        public virtual AspNetRoles AspNetRoles { get; set; }
    }
}
