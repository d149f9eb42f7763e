/*
 * Holds one item row of an invoice after an item refund: inventory ids, name, description,
 * barcode, prices, tax, stock figures, category and label details.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetUpdatedInvoiceOnItemsRefund_Result
    {
        /// <summary>
        /// MobileInventoryId is a nullable int while MobileItemID is a string, so the two ids are
        /// kept as different types.
        /// </summary>
        public Nullable<int> MobileInventoryId { get; set; }
        public string MobileItemID { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// CostPrice, Tax, Inventory and ReorderPoint are strings, so numeric use needs parsing.
        /// Price and Discount are nullable decimals.
        /// </summary>
        public string CostPrice { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public string Tax { get; set; }
        public string Inventory { get; set; }
        public string ReorderPoint { get; set; }
        /// <summary>
        /// CategroryName holds a single name, and categoryList is a separate string.
        /// </summary>
        public string CategroryName { get; set; }
        public string categoryList { get; set; }
        public string LabelColor { get; set; }
        public string LabelName { get; set; }
    }
}
