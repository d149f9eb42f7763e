/*
 * Holds one dashboard transaction row. It reuses a subset of the invoice fields, with the same
 * double? amounts and string coordinates.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class usp_GetDashboardTransactionData_Result
    {
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<double> SubTotalAmount { get; set; }
        public string PaymentStatus { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<double> AmountTender { get; set; }
        public Nullable<double> TipAmount { get; set; }
        public string PaymentMode { get; set; }
        public string MerchantId { get; set; }
        public string Reason { get; set; }
        public Nullable<int> UserId { get; set; }
        /// <summary>
        /// IsSubUser is bool? here but bool in the invoice result classes. Copying it across needs
        /// .GetValueOrDefault() or an explicit cast.
        /// </summary>
        public Nullable<bool> IsSubUser { get; set; }
    }
}
