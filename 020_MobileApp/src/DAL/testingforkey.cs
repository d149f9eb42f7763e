/*
 * Holds an int id and an address, linked to one fortesting instance.
 */
namespace MobileApp.DAL
{
    public class testingforkey
    {
        public int id { get; set; }
        public string Address { get; set; }
    
        public virtual fortesting fortesting { get; set; }
    }
}
