/*
 * Joins one role to one menu through RoleID and MenuID, and exposes both related objects as
 * virtual references.
 */
namespace BatchCloseOut.Entities
{
    public partial class AspNetRolesMenu
    {
        public int SNo { get; set; }
        public int RoleID { get; set; }
        public int MenuID { get; set; }
    
        public virtual AspNetMenu AspNetMenu { get; set; }
        public virtual AspNetRole AspNetRole { get; set; }
    }
}
