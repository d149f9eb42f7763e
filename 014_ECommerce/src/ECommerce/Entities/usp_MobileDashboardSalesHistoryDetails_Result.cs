/*
 * Holds one sales history line: invoice number, day number and nullable per-tender amounts for
 * cash, credit, debit, check and gift card.
 */
using System;

namespace ECommerce.Entities
{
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
