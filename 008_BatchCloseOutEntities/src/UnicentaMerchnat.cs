/*
 * Holds one user id with a user name and a password string.
 */
namespace BatchCloseOut.Entities
{
    public partial class UnicentaMerchnat
    {
        public int userid { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
