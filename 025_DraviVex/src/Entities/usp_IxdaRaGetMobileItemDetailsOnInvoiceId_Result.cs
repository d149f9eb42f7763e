/*
 * Holds one invoice item row with amount, quantity, name, inventory link, category, tax amount,
 * taxable flag and image path.
 */
namespace DraviVex.Entities
{
    using System;
    
    public partial class usp_IxdaRaGetMobileItemDetailsOnInvoiceId_Result
    {
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string ItemName { get; set; }
        public Nullable<bool> IsInventoryItem { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string Category { get; set; }
        public double ItemTaxAmount { get; set; }
        public Nullable<bool> IsTaxable { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// TaxName and TaxValue extend the shape of usp_GetMobileItemDetailsOnInvoiceId_Result;
        /// TaxValue may be null.
        /// </summary>
        public string TaxName { get; set; }
        public Nullable<double> TaxValue { get; set; }
    }
}
