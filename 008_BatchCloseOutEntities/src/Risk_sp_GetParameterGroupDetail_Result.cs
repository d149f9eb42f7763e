/*
 * Pairs an int PrmGId with a parameter string.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_sp_GetParameterGroupDetail_Result
    {
        public int PrmGId { get; set; }
        public string Parameter { get; set; }
    }
}
