/*
 * Stores one claim type and value for a user, who is referenced both by a string UserId and an int
 * UserOwinIdentityId.
 */
namespace BatchCloseOut.Entities
{
    public partial class AspNetUserClaim
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public int UserOwinIdentityId { get; set; }
        public string ClaimType { get; set; }
        public string ClaimValue { get; set; }
    }
}
