/*
 * Simple lookup pair of a long ID and a Name.
 */
namespace BatchCloseOut.Entities
{
    public class FeeType
    {
        public long ID { get; set; }
        public string Name { get; set; }            
    }
}
