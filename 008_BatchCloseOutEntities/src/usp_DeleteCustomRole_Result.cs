/*
 * Holds one operation's outcome as a status string and a message string.
 */
namespace BatchCloseOut.Entities
{
    public class usp_DeleteCustomRole_Result
    {
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
