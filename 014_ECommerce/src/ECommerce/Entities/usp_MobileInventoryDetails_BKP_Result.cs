/*
 * Flat data carrier for one inventory item with ID, name, description, amount, creator, creation
 * date, UPC code, taxable flag, image path and category.
 */
using System;
namespace ECommerce.Entities
{
    public partial class usp_MobileInventoryDetails_BKP_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string Category { get; set; }
    }
}
