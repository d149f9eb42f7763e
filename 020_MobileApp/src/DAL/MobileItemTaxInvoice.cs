/*
 * Records a tax applied to an item on a specific invoice. TaxValue is a double while Percentage is
 * a decimal, so arithmetic mixing them needs an explicit cast.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileItemTaxInvoice
    {
        public int ID { get; set; }
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public bool IsCheck { get; set; }
    }
}
