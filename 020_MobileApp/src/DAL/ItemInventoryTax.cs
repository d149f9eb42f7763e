/*
 * Links an item to a tax by ItemId and a text TaxId; creator and creation time are required, while
 * active, deleted and modification fields may be empty.
 */
using System;

namespace MobileApp.DAL
{
    public partial class ItemInventoryTax
    {
        public int ItemInventoryTaxId { get; set; }
        public int ItemId { get; set; }
        public string TaxId { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool? IsActive { get; set; }
        public bool? IsDeleted { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
