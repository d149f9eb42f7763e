/*
 * Record for one sub-equipment item. Price, FinanceAmount and FinanceTerm are kept as strings, and
 * the flags are nullable bools.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class SubEquipment
    {
        public long ID { get; set; }
        public string SubEquipmentName { get; set; }
        public string SubEquipmentType { get; set; }
        public string Price { get; set; }
        public string FinanceAmount { get; set; }
        public string FinanceTerm { get; set; }
        public string SubEquipmentDescription { get; set; }
        /// <summary>
        /// A null flag means the value was never set, which is not the same as false. IsPR is used
        /// as it stands.
        /// </summary>
        public Nullable<bool> IsPR { get; set; }
        public string ImagePath { get; set; }
        public Nullable<bool> IsInventoryManageByPos { get; set; }
        public Nullable<bool> IsFreeWithDevice { get; set; }
    }
}
