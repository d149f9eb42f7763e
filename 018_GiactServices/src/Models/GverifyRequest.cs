/*
 * Input for one verification call: account and routing numbers, account type, check amount, three
 * enable flags for the check kinds, caller credentials, a user id and optional customer data.
 */
namespace GiactServices.Models
{
    public class GverifyRequest
    {
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountType { get; set; }
        public double CheckAmount { get; set; }
        public bool GVerifyEnabled { get; set; }
        public bool GAuthenticateEnabled { get; set; }
        public bool GIdentifyEnabled { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Customer data for the identity checks, which may be null when only the account is
        /// checked.
        /// </summary>
        public GiactCustomerInformation objGiactCustomerInformation { get; set; }
    }
}
