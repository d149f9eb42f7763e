/*
 * Holds one row of login user details as settable properties. UserId, ParentUserId and IsActive
 * are non-nullable and read 0, 0 and false when never assigned, while the strings read null.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_GetLoginUserDetails_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MerchantName { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailID { get; set; }
        public string DevicePIN { get; set; }
        public int ParentUserId { get; set; }
        public bool IsActive { get; set; }
    }
}
