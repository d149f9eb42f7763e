/*
 * Records a tax on an item within a split, keyed by the nullable SplitID. TaxValue is a double and
 * Percentage a decimal, so arithmetic mixing them needs an explicit cast.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileSplitItemTaxInvoice
    {
        public int ID { get; set; }
        public Nullable<int> SplitID { get; set; }
        public Nullable<int> TaxID { get; set; }
        public string TaxName { get; set; }
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<decimal> Percentage { get; set; }
    }
}
