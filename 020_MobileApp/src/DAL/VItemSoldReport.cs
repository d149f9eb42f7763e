/*
 * Carries one sold-item report row: the item, its invoice, the quantity and total, plus owner and
 * issue-date fields. Quantity and TotalAmount are nullable, so any sum must skip or default nulls.
 */
using System;

namespace MobileApp.DAL
{
    public partial class VItemSoldReport
    {
        public string InvoiceNumber { get; set; }
        public string ItemName { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsSubUser { get; set; }
        public Nullable<int> Parent_UserID { get; set; }
        public int ItemId { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
    }
}
