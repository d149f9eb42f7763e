/*
 * Holds an int userid with UserName and Password strings, with no logic.
 */
namespace MobileApp.DAL
{
    public partial class UnicentaMerchnat
    {
        public int userid { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
