/*
 * A plain row of two ints, UserID and UserSystemTrace, and three strings, including UserName and
 * MessageType.
 */
namespace CashService.Entities
{
    public partial class usp_GetTransactionDetailsCash_Result
    {
        public int UserID { get; set; }
        public string CloverGeneratedId { get; set; }
        public string UserName { get; set; }
        public int UserSystemTrace { get; set; }
        public string MessageType { get; set; }
    }
}
