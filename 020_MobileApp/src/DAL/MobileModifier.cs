/*
 * Describes one modifier with its price, stock quantity and reorder quantity, attached to a group
 * through the nullable ModifierGroupID.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileModifier
    {
        public long ID { get; set; }
        public string Modifier { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> ModifierGroupID { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// Quantity and ReOrder_Qty are both nullable, so null stays distinct from a count of zero.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> ReOrder_Qty { get; set; }
    }
}
