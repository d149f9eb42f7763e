/*
 * Discount record for an order, with optional links to a discount id and an invoice id.
 */
namespace MobileApp.Model
{
    public class OrderDiscount
    {
        public int ID { get; set; }
        public string Discount { get; set; }
        public decimal? Price { get; set; }
        public int? DiscountID { get; set; }
        public int? InvoiceId { get; set; }
        public decimal? Amount { get; set; }
        /// <summary>
        /// A single bool picks between dollar and percent, and the class does not say which value
        /// means which.
        /// </summary>
        public bool DollarOrPercent { get; set; }
        public bool CustomDiscount { get; set; }
        public string DueDateInDays { get; set; }
    }
}
