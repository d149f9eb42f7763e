
/*
 * Holds one entry, not a list: a modifier name and id with its current stock count.
 */
namespace MobileApp.Model
{
    public class ModifierNotificationList
    {
        public string ModifierName { get; set; }
        public int CurrentStockCount { get; set; }
        public long ID { get; set; }

    }
}
