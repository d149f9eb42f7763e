/*
 * Pairs a user and a parent user with one flag for whether the signature screen is shown.
 */
namespace MobileApp.DAL
{
    public partial class MerchantSignatureStatus
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int ParentUserId { get; set; }
        public bool IsSignatureScreenDisplay { get; set; }
    }
}
