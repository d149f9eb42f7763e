/*
 * Per-user notification setting holding a record id, a user id and one bool flag.
 */
namespace MobileApp.DAL
{
    public class usp_GetUserNotification_Result
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public bool IsStockAlertEOD { get; set; }
    }
}
