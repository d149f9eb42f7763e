/*
 * Holds a user name, email and id. The class name spells AND in capitals, and because C# is
 * case-sensitive it must be written exactly that way.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_GetMobileUserANDSubUserDetails_Result
    {
        public string UserName { get; set; }
        public string EmailID { get; set; }
        public int UserId { get; set; }
    }
}
