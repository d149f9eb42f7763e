/*
 * Plain record of a risk group: an id, a name and a description.
 */
namespace BatchCloseOut.Entities
{
    public class RiskGroup
    {
        public int RiskGroupId { get; set; }
        public string GroupName { get; set; }
        public string Description { get; set; }
    }
}
