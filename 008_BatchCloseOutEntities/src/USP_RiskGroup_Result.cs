/*
 * Plain partial data holder for a risk group: a plain int id, which reads 0 when unset, and a
 * name.
 */
namespace BatchCloseOut.Entities
{
    public partial class USP_RiskGroup_Result
    {
        public int RiskGroupId { get; set; }
        public string GroupName { get; set; }
    }
}
