/*
 * Plain partial data holder for a status string and a message string.
 */
namespace BatchCloseOut.Entities
{
    public partial class usp_UpdateCustomRole_Result
    {
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
