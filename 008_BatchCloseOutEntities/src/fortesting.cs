/*
 * Small row with an id, a name and one virtual related object.
 */
namespace BatchCloseOut.Entities
{
    public class fortesting
    {
        public int Id { get; set; }
        public string name { get; set; }

        public virtual testingforkey testingforkey { get; set; }
    }
}
