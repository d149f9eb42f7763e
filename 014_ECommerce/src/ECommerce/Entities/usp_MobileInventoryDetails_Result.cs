/*
 * Flat data carrier for one inventory item. On top of the basic item fields it adds modification
 * data, pricing and tax-rate strings, cost, quantity, category ID, modifier group and a deleted
 * flag.
 */
using System;

namespace ECommerce.Entities
{
    public partial class usp_MobileInventoryDetails_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemDesc { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Unlike the nullable CreatedDate, ModifiedDate is a plain DateTime and reads
        /// DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }
        public string UPCCode { get; set; }
        public bool IsTaxable { get; set; }
        public string ImagePath { get; set; }
        public string PriceType { get; set; }
        public string PriceUnit { get; set; }
        public string TaxRates { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public long CategoryID { get; set; }
        public string ModifierGroupID { get; set; }
        public bool IsDeleted { get; set; }
        public string Category { get; set; }
    }
}
