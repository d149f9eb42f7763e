/*
 * Stores one per-user bool setting keyed by ID, which defaults to false.
 */
namespace BatchCloseOut.Entities
{
    public partial class UserNotificationSetting
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public bool IsStockAlertEOD { get; set; }
    }
}
