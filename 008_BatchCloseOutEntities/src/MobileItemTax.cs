/*
 * Links one tax, by id and name, to an item with its value and an optional active flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileItemTax
    {
        public int ID { get; set; }
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public Nullable<decimal> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
