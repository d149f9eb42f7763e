/*
 * Holds one line item on an invoice: amount, quantity, item and inventory links, tax flags and an
 * image path.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMobileItemDetailsOnInvoiceId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<bool> IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// ItemTaxAmount is a plain double, so it reads 0.0 when unset. Amount, by contrast, is
        /// null until assigned.
        /// </summary>
        public double ItemTaxAmount { get; set; }
        public Nullable<bool> IsTaxable { get; set; }
        public Nullable<bool> IsDefaultTax { get; set; }
        public string ImagePath { get; set; }
    }
}
