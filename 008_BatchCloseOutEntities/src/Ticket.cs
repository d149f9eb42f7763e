/*
 * Holds one ticket row as plain properties plus its TicketItems collection. The class computes
 * nothing, so totals, flags and times hold only what callers assign. Most amount, time and id
 * fields are Nullable, so an unset value stays null rather than zero.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Ticket
    {
        /// <summary>
        /// Starts TicketItems as an empty HashSet, so a new ticket can be enumerated or added to
        /// without a null check. A later call to the setter can still replace the set, including
        /// with null.
        /// </summary>
        public Ticket()
        {
            this.TicketItems = new HashSet<TicketItem>();
        }
    
        public int i_ticket_id { get; set; }
        public Nullable<int> i_customer_id { get; set; }
        public string s_table_name { get; set; }
        /// <summary>
        /// With lifted decimal arithmetic, c_items_total + c_taxes_total is null whenever either
        /// side is null; for example 10.00m + null gives null. Callers summing these totals should
        /// apply ?? 0m first.
        /// </summary>
        public Nullable<decimal> c_items_total { get; set; }
        public Nullable<decimal> c_taxes_total { get; set; }
        public Nullable<decimal> c_discount_amount { get; set; }
        public Nullable<decimal> c_grand_total { get; set; }
        public Nullable<decimal> c_payment_total { get; set; }
        public Nullable<decimal> c_auto_gratuity { get; set; }
        /// <summary>
        /// Stored as double while c_auto_gratuity is decimal. C# has no implicit conversion between
        /// the two, so a product such as total * pct needs an explicit cast.
        /// </summary>
        public Nullable<double> f_auto_gratuity_pct { get; set; }
        public Nullable<int> i_void_ticket_id { get; set; }
        public Nullable<int> i_user_id { get; set; }
        public Nullable<System.DateTime> dt_create_time { get; set; }
        public Nullable<System.DateTime> dt_close_time { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false. Nothing here ties it to dt_close_time, so a
        /// closed ticket with a null close time can be represented.
        /// </summary>
        public bool b_closed { get; set; }
        public Nullable<System.DateTime> dt_lock_time { get; set; }
        public Nullable<int> i_lock_user_id { get; set; }
        public Nullable<System.DateTime> dt_cached_time { get; set; }
        public Nullable<int> i_created_by_user_id { get; set; }
        public Nullable<double> f_ticket_discount_factor { get; set; }
        public Nullable<int> i_ticket_revision { get; set; }
        public Nullable<int> i_ticket_actual_close_employee_id { get; set; }
        public Nullable<decimal> c_ticket_tips { get; set; }
        public Nullable<int> i_ticket_seq_number { get; set; }
        public Nullable<decimal> c_ticket_display_subtotal { get; set; }
        public Nullable<decimal> c_ticket_display_tax_total { get; set; }
        public Nullable<int> i_ticket_timesheet_id { get; set; }
        public Nullable<System.DateTime> dt_ticket_promise_time { get; set; }
        public Nullable<int> i_section_id { get; set; }
        public Nullable<int> i_address_id { get; set; }
        public Nullable<int> i_revcenter_id { get; set; }
        public Nullable<bool> manual_hold { get; set; }
        public Nullable<bool> choice_hold { get; set; }
        public Nullable<decimal> preauth_amount { get; set; }
        public Nullable<int> cover_count { get; set; }
        public Nullable<System.Guid> g_ticket_id { get; set; }
        public byte[] rv_Ticket { get; set; }
        public Nullable<System.DateTime> dt_recent_guest_check_print { get; set; }
        public Nullable<int> i_location_id { get; set; }
        public string s_cached_xml { get; set; }
        public bool b_use_custom_status { get; set; }
        public string s_custom_status { get; set; }
        public string s_status { get; set; }
        public Nullable<decimal> preauth_total_no_bar_tab { get; set; }
        public int i_active_seat_count { get; set; }
        public Nullable<System.DateTime> dt_last_item_time { get; set; }
        public Nullable<System.DateTime> dt_last_payment_time { get; set; }
        public bool b_gratuity_removed { get; set; }
        public Nullable<int> i_donation_id { get; set; }
        public Nullable<decimal> c_donation_amount { get; set; }
        public Nullable<System.DateTime> dt_first_item_time { get; set; }
        public Nullable<bool> bClosedOnceNoTaxAdd { get; set; }
    
        public virtual ICollection<TicketItem> TicketItems { get; set; }
    }
}
