/*
 * Links one tax to an inventory item through its tax id and name, its value as a decimal, and a
 * nullable active flag.
 */
namespace MobileApp.DAL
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
