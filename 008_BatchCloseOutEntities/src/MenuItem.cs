/*
 * Describes a menu item: names, price, cost, active and pricing flags, weight and course settings,
 * SKU, a byte array row field and a Guid, linked to one RevenueClass and to many TicketItem
 * entries.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class MenuItem
    {
        /// <summary>
        /// Fills TicketItems with an empty HashSet so a new item can take ticket entries without a
        /// null check.
        /// </summary>
        public MenuItem()
        {
            TicketItems = new HashSet<TicketItem>();
        }

        public int i_menu_item_id { get; set; }
        public string s_long_name { get; set; }
        public string s_description { get; set; }
        public int i_price_category_id { get; set; }
        public decimal? c_price { get; set; }
        public bool b_active { get; set; }
        public double? i_parCount { get; set; }
        public decimal? c_Cost { get; set; }
        public bool? b_uses_set_price { get; set; }
        /// <summary>
        /// Non-nullable int, so every item carries a value here, zero if never set.
        /// </summary>
        public int i_revenue_class { get; set; }
        public DateTime? dt_entry { get; set; }
        public DateTime? dt_edited { get; set; }
        public int? i_canonical_item_id { get; set; }
        public int? i_menu_item_genre_id { get; set; }
        public decimal? c_menu_item_display_price { get; set; }
        public bool? b_item_no_print { get; set; }
        public int? i_fresh_sheet_threshold { get; set; }
        public bool? b_sold_by_weight { get; set; }
        public double? f_tare_weight { get; set; }
        public string s_menu_description { get; set; }
        public int? i_preferred_course_id { get; set; }
        public int? i_course_group_id { get; set; }
        public bool? b_course_override { get; set; }
        public bool? b_special_request { get; set; }
        public string s_mi_sku { get; set; }
        public decimal? d_mi_default_qty { get; set; }
        public bool? b_open_item { get; set; }
        /// <summary>
        /// Byte array row field, null until something assigns it.
        /// </summary>
        public byte[] rv_MenuItem { get; set; }
        public Guid? g_MenuItem_id { get; set; }
        public int? i_pricing_category_id { get; set; }

        public virtual RevenueClass RevenueClass { get; set; }
        /// <summary>
        /// Virtual collection; a caller can replace the HashSet the constructor made.
        /// </summary>
        public virtual ICollection<TicketItem> TicketItems { get; set; }
    }
}
