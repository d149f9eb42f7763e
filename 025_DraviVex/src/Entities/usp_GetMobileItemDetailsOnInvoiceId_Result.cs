/*
 * Holds one invoice item row: amount, quantity, name, inventory link, category, tax amount,
 * taxable flag and image path.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_GetMobileItemDetailsOnInvoiceId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<bool> IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// ItemTaxAmount is a non-nullable double, unlike the nullable Amount.
        /// </summary>
        public double ItemTaxAmount { get; set; }
        public Nullable<bool> IsTaxable { get; set; }
        public string ImagePath { get; set; }
    }
}
