/*
 * Carries one inventory item's fields as plain get/set properties with no logic or validation.
 * Each value is whatever the caller or deserializer assigns, and unassigned strings stay null.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InventoryItemResponseLog
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public double Amount { get; set; }
        public string ItemDescription { get; set; }
        public string UPCCode { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// The creation date is kept as text, so no date parsing or format check happens here.
        /// </summary>
        public string CreatedDate { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string Picture { get; set; }
        public string FileName { get; set; }
        public string LoggedInUserName { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
    }
}
