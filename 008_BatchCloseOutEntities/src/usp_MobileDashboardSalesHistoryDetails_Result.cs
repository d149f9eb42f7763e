/*
 * Plain data holder for one sales history row: an invoice number, a nullable day number and a
 * nullable double total for each of five payment modes, where null differs from 0.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileDashboardSalesHistoryDetails_Result
    {
        public string InvoiceNumber { get; set; }
        public Nullable<int> DateDay { get; set; }
        public Nullable<double> Cash { get; set; }
        public Nullable<double> Credit { get; set; }
        public Nullable<double> Debit { get; set; }
        public Nullable<double> Check { get; set; }
        public Nullable<double> GiftCard { get; set; }
    }
}
