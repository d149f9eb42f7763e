/*
 * Holds one item's fields as plain properties and has no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ItemsResponse
    {
        public int Id { get; set; }
        public string MobileItemID { get; set; }
        public string ItemName { get; set; }
        public string Description { get; set; }
        public Barcode Barcode { get; set; }
        /// <summary>
        /// CostPrice, Tax, Inventory and ReorderPoint are strings, while Price and Discount are
        /// nullable decimals, so the string values must be parsed before any arithmetic.
        /// </summary>
        public string CostPrice { get; set; }
        /// <summary>
        /// Null here means no price was given, which is not the same as a price of zero.
        /// </summary>
        public decimal? Price { get; set; }
        public decimal? Discount { get; set; }
        public string Tax { get; set; }
        public string Inventory { get; set; }
        public string ReorderPoint { get; set; }
        public string Cname { get; set; }
        public string CategoryList { get; set; }
        public string LabelColor { get; set; }
        public string LabelName { get; set; }
    }
}
