/*
 * Pairs an int UserId with its CountryCode string.
 */
namespace BatchCloseOut.Entities
{
    public class usp_GetCountryCodeForUserId_Result
    {
        public int UserId { get; set; }
        public string CountryCode { get; set; }
    }
}
