/*
 * Holds one tax line for an item within a split.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileSplitItemTaxInvoice
    {
        public int ID { get; set; }
        public Nullable<int> SplitID { get; set; }
        public Nullable<int> TaxID { get; set; }
        public string TaxName { get; set; }
        /// <summary>
        /// TaxValue is a double while Percentage is a decimal, so C# needs an explicit cast to
        /// combine the two.
        /// </summary>
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<decimal> Percentage { get; set; }
    }
}
