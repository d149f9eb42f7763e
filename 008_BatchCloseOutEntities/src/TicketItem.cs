/*
 * Holds one line item of a ticket, with prices, discounts, taxes, split and quantity data, plus
 * virtual references to its Ticket and MenuItem. The class derives nothing, so net, gross and
 * discount amounts are stored values rather than computed ones.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketItem
    {
        public int i_ticket_item_id { get; set; }
        /// <summary>
        /// Kept alongside the Ticket reference below, but nothing in this class keeps the two in
        /// step. Setting Ticket does not add the item to that ticket's TicketItems.
        /// </summary>
        public int i_ticket_id { get; set; }
        public int i_menu_item_id { get; set; }
        public string s_item { get; set; }
        public Nullable<System.DateTime> dt_when { get; set; }
        public Nullable<decimal> c_price { get; set; }
        public Nullable<decimal> c_discount_amount { get; set; }
        public Nullable<decimal> c_tax_total { get; set; }
        public Nullable<int> i_employee_id { get; set; }
        public Nullable<int> i_cover_id { get; set; }
        public Nullable<int> i_void_item_id { get; set; }
        public int i_held { get; set; }
        public Nullable<bool> b_printed { get; set; }
        public int i_split_group { get; set; }
        /// <summary>
        /// f_split and i_split_group are non-nullable, so an item whose split values are never set
        /// reads 0.0 and 0.
        /// </summary>
        public double f_split { get; set; }
        public Nullable<int> i_held_for_choice { get; set; }
        /// <summary>
        /// Quantity is a string here, while f_ticketitem_share_qty and f_ticketitem_real_qty are
        /// doubles, so comparing them needs parsing or formatting.
        /// </summary>
        public string s_qty { get; set; }
        public Nullable<decimal> c_ticketitem_choices_amount { get; set; }
        public Nullable<decimal> c_ticketitem_net_price { get; set; }
        public Nullable<double> f_ticketitem_ticket_discount_factor { get; set; }
        public Nullable<int> i_ticketitem_actual_employee_id { get; set; }
        public Nullable<decimal> c_ticketitem_tip_share { get; set; }
        public Nullable<double> f_ticketitem_share_qty { get; set; }
        public Nullable<double> f_ticketitem_real_qty { get; set; }
        public Nullable<int> i_ticketitem_timesheet_id { get; set; }
        public Nullable<decimal> c_ticketitem_gross_price { get; set; }
        public Nullable<decimal> c_ticketitem_manual_discounts { get; set; }
        public Nullable<decimal> c_ticketitem_auto_discounts { get; set; }
        public Nullable<int> i_ti_customer_id { get; set; }
        public Nullable<int> i_ti_void_ticket_id { get; set; }
        public Nullable<int> i_ti_customer_orig_id { get; set; }
        public Nullable<System.DateTime> dt_ti_ticket_close_time { get; set; }
        public Nullable<int> i_ti_revcenter_id { get; set; }
        public Nullable<decimal> c_hidden_taxes { get; set; }
        public Nullable<int> i_course_id { get; set; }
        public Nullable<System.DateTime> original_add_time { get; set; }
        public string s_applicable_ticket_discounts { get; set; }
        public string s_applicable_ticket_taxes { get; set; }
        public string s_special_request { get; set; }
        public Nullable<System.Guid> g_ticketitem_id { get; set; }
        public Nullable<decimal> c_autograt_amount { get; set; }
        public byte[] rv_TicketItem { get; set; }
        public Nullable<System.Guid> g_combination_guid { get; set; }
        public Nullable<decimal> c_dnr_split_price { get; set; }
    
        /// <summary>
        /// Both references are virtual, so a derived class can override how the related MenuItem
        /// and Ticket are reached.
        /// </summary>
        public virtual MenuItem MenuItem { get; set; }
        public virtual Ticket Ticket { get; set; }
    }
}
