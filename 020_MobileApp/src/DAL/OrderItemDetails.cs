/*
 * Describes one line item of an order, with quantity, price, tax, discount amount and percentage,
 * post-discount amount and total, each a nullable decimal.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class OrderItemDetails
    {
        public int OrItemId { get; set; }
        public Nullable<int> OrderId { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> DiscountPercentage { get; set; }
        /// <summary>
        /// Nothing here derives AfterDiscountAmount or Total from the other fields; both hold
        /// whatever values are assigned.
        /// </summary>
        public Nullable<decimal> AfterDiscountAmount { get; set; }
        public Nullable<decimal> Total { get; set; }
    }
}
