/*
 * Describes one revenue class and the menu items that belong to it. It holds a name, liquor and
 * gift-card flags, export settings, ordering, favorites, a tip-out percentage and gratuity
 * inclusion.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class RevenueClass
    {
        public RevenueClass()
        {
            // MenuItems starts as an empty set, so it is never null on a new instance, and items
            // can be added at once.
            MenuItems = new HashSet<MenuItem>();
        }

        public int i_class_id { get; set; }
        public string s_class_name { get; set; }
        public bool b_is_liquor { get; set; }
        public bool? b_rev_class_export { get; set; }
        public string s_rev_class_export_alias { get; set; }
        public DateTime? dt_rev_class_recent_export { get; set; }
        public int? i_revenueclass_ordinal { get; set; }
        public bool? b_rc_is_giftcard { get; set; }
        public bool? b_rc_include_in_favorites { get; set; }
        public int? i_rc_favorites_count { get; set; }
        public bool? b_non_sales { get; set; }
        public bool? b_tip_out { get; set; }
        public decimal? c_tip_out_percent { get; set; }
        public bool? b_include_in_gratuity { get; set; }
        public string s_export_id { get; set; }
        /// <summary>
        /// A raw byte array that this class does not read or change; a null array is allowed.
        /// </summary>
        public byte[] rv_RevenueClass { get; set; }
        public Guid? g_RevenueClass_id { get; set; }

        public virtual ICollection<MenuItem> MenuItems { get; set; }
    }
}
