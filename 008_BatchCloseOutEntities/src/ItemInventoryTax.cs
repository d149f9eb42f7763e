/*
 * Links an int ItemId to a string TaxId. CreatedBy and CreatedDate are non-nullable, so an unset
 * CreatedDate reads DateTime.MinValue rather than null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class ItemInventoryTax
    {
        public int ItemInventoryTaxId { get; set; }
        public int ItemId { get; set; }
        public string TaxId { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
