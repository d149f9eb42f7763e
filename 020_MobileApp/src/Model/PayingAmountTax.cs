/*
 * Describes one tax line applied to a paid amount, linking a tax to an item and an invoice through
 * nullable ids. IsCheck starts true for every new instance, while the other flags start false.
 */
using System;


namespace MobileApp.Model
{

    public class PayingAmountTax
    {
        public int ID { get; set; }
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDeleated { get; set; }
        public bool IsGateWayTax { get; set; }
        public string ModifiedDate { get; set; }
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public bool IsCheck { get; set; } = true;
    }
}
