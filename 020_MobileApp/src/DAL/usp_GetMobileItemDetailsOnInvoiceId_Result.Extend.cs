/*
 * Holds one item entry with amount, quantity, inventory link, tax flags and an image path.
 * ItemTaxAmount is a plain double that reads 0 when unset, while the other numbers and flags are
 * nullable.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileItemDetailsOnInvoiceId_Result
    {
        public Nullable<double> Amount { get; set; }

        public Nullable<int> Quantity { get; set; }

        public string ItemName { get; set; }

        public Nullable<int> ItemId { get; set; }

        public Nullable<bool> IsInventoryItem { get; set; }

        public Nullable<int> InventoryID { get; set; }

        public string Category { get; set; }

        public double ItemTaxAmount { get; set; }

        public Nullable<bool> IsTaxable { get; set; }

        public Nullable<bool> IsDefaultTax { get; set; }

        public string ImagePath { get; set; }
    }
}
