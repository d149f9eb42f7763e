/*
 * One sold-item row; all numeric and date fields except ItemId are nullable, so totals over
 * Quantity or TotalAmount have to handle null.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class TopSellingProducts
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public int? Quantity { get; set; }
        public int? InventoryID { get; set; }
        public string InvoiceNumber { get; set; }
        public int? UserId { get; set; }
        public double? TotalAmount { get; set; }
        public DateTime? IssueDate { get; set; }
    }
}
