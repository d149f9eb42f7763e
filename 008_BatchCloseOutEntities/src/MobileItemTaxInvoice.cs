/*
 * Records one tax applied to an item on an invoice: tax id, name, value, percentage, active flag
 * and a check state.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileItemTaxInvoice
    {
        public int ID { get; set; }
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        /// <summary>
        /// A double here, while Percentage and MobileItemTax.TaxValue are decimals.
        /// </summary>
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public bool IsCheck { get; set; }
    }
}
