/*
 * Holds an int id and a username, with no other data or logic.
 */
namespace MobileApp.DAL
{
    public partial class Unicenta
    {
        public int id { get; set; }
        public string username { get; set; }
    }
}
