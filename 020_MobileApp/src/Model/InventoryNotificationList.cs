/*
 * Holds one entry of an inventory notification list: item, category, current stock count and ID.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InventoryNotificationList
    {
        public string Category { get; set; }
        public string ItemName { get; set; }
        public int CurrentStockCount { get; set; }
        public int ID { get; set; }
    }
}
