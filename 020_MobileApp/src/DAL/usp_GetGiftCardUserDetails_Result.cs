/*
 * Holds one row of three members whose names are all lower case.
 */
namespace MobileApp.DAL
{
    public partial class usp_GetGiftCardUserDetails_Result
    {
        public int userid { get; set; }
        public string merchantname { get; set; }
        public string mid { get; set; }
    }
}
