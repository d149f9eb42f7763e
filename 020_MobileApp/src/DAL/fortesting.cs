/*
 * Holds a test entity with an id, a name and a virtual reference to a testingforkey.
 */
namespace MobileApp.DAL
{
    public class fortesting
    {
        public int Id { get; set; }
        public string name { get; set; }
    
        public virtual testingforkey testingforkey { get; set; }
    }
}
