/*
 * Pairs a non-nullable int UserId with a string CountryCode.
 */
namespace MobileApp.DAL
{
    public partial class usp_GetCountryCodeForUserId_Result
    {
        public int UserId { get; set; }
        public string CountryCode { get; set; }
    }
}
