namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class OrderItemDetail
    {
        /// <summary>
        /// One line of an order. Every amount field is nullable.
        /// </summary>
        public int OrItemId { get; set; }
        /// <summary>
        /// Nullable, so items may exist without an order.
        /// </summary>
        public Nullable<int> OrderId { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> TaxAmount { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> DiscountPercentage { get; set; }
        /// <summary>
        /// Total and AfterDiscountAmount are stored values, not computed here. Keep them in step
        /// with Quantity, Price, Discount and TaxAmount when any of these change.
        /// </summary>
        public Nullable<decimal> AfterDiscountAmount { get; set; }
        public Nullable<decimal> Total { get; set; }
    }
}
