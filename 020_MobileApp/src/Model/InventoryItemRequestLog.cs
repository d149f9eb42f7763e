/*
 * Holds one inventory item's fields plus its creator, modifier and logged-in user. Dates are kept
 * as strings and the flags default to false when unset.
 */
using System.Web;

namespace MobileApp.Model
{
    public class InventoryItemRequestLog
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public double Amount { get; set; }
        public string ItemDescription { get; set; }
        public string UPCCode { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public string CreatedDate { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Picture, ImagePath and FileName are separate strings, and nothing here links them or
        /// checks their content.
        /// </summary>
        public string Picture { get; set; }
        public string FileName { get; set; }
        public string LoggedInUserName { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
    }
}
