/*
 * Holds one item entry with amounts, quantity, tax and refund data as plain properties. ItemId and
 * the four bool flags are non-nullable and default to 0 and false, while amounts, quantities and
 * InvoiceId are nullable; Discount is decimal? whereas the other amounts are double?.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileItemList_Result
    {
        public int ItemId { get; set; }

        public Nullable<double> Amount { get; set; }

        public Nullable<double> FoodAmount { get; set; }

        public Nullable<int> Quantity { get; set; }

        public string ItemName { get; set; }

        public Nullable<double> ItemTaxAmount { get; set; }

        public bool IsRefunded { get; set; }

        public bool IsInventoryItem { get; set; }

        public bool IsDefaultTax { get; set; }

        public bool IsTaxable { get; set; }

        public string Category { get; set; }

        public Nullable<int> LeftQuantityAfterRefund { get; set; }

        public Nullable<int> InvoiceId { get; set; }

        public Nullable<int> ItemPrintedQuantity { get; set; }

        public Nullable<decimal> Discount { get; set; }
    }
}
