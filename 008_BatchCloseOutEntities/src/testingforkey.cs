/*
 * Holds an id and an Address, and refers to one fortesting object.
 */
namespace BatchCloseOut.Entities
{
    public class testingforkey
    {
        public int id { get; set; }
        public string Address { get; set; }
        public virtual fortesting fortesting { get; set; }
    }

}
