/*
 * Holds one inventory item row with name, price, cost, quantity, description, tax flag and rates,
 * UPC code, picture bytes, image path, category, pricing unit and modifier group.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetInventoryDetailsByItemId_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string ItemDesc { get; set; }
        public bool IsTaxable { get; set; }
        public string UPCCode { get; set; }
        /// <summary>
        /// Picture is a byte array that may be null; ImagePath is a separate string.
        /// </summary>
        public byte[] Picture { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ImagePath { get; set; }
        public bool Active { get; set; }
        public string Category { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        /// <summary>
        /// TaxRates and ModifierGroupID are strings, so any numeric use needs parsing.
        /// </summary>
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public string ModifierGroupID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
