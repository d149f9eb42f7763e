/*
 * Plain data holder: integer ticket, item and menu ids, two name strings, and nullable decimal
 * price and total, with no logic of its own.
 */
using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
	public partial class dw_GetAllfoodItems_Result
	{
        public int i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public string s_long_name { get; set; }
        public int i_menu_item_id { get; set; }
        public string s_class_name { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null instead of reading as zero.
        /// </summary>
        public Nullable<decimal> c_price { get; set; }
        public Nullable<decimal> c_grand_total { get; set; }
    }
}
