/*
 * Holds one sold item with its invoice, quantity, total and issue date. Quantity, total and date
 * may be null, so summing quantities has to skip nulls or give them a default.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetTopSellingProductsByUserID_Result
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> InventoryID { get; set; }
        public string InvoiceNumber { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
    }
}
