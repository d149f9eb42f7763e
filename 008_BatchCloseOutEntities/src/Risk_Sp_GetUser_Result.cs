/*
 * Pairs an int user id with a user name string.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_GetUser_Result
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
