/*
 * Plain data record for one modifier: name, price, group id, Quantity and ReOrder_Qty, active
 * flag, and creation and modification stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileModifier
    {
        public long ID { get; set; }
        public string Modifier { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// An int here, while MobileModifierGroup.ID is a long, so assigning a group id to it needs
        /// an explicit cast.
        /// </summary>
        public Nullable<int> ModifierGroupID { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
    }
}
