/*
 * Holds a user name and password pair as plain strings.
 */
namespace BatchCloseOut.Entities
{
    public class Usp_checkUnicentaMerchant_Result
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
