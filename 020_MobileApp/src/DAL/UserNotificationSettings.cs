/*
 * Holds a per-user IsStockAlertEOD flag keyed by its own ID.
 */
namespace MobileApp.DAL
{
    public partial class UserNotificationSettings
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public bool IsStockAlertEOD { get; set; }
    }
}
