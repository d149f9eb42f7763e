/*
 * Holds one ticket line as received, with price, grand total and location id kept as strings
 * rather than numbers.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsfromPOS
    {
        public int Id { get; set; }
        public Nullable<int> i_ticket_id { get; set; }
        public int i_ticket_item_id { get; set; }
        public string s_long_name { get; set; }
        public Nullable<int> i_menu_item_id { get; set; }
        public string s_class_name { get; set; }
        /// <summary>
        /// Must be parsed before any arithmetic. decimal.Parse uses the current culture, so "12,50"
        /// and "12.50" read differently depending on locale.
        /// </summary>
        public string c_price { get; set; }
        public string c_grand_total { get; set; }
        public string i_Location_id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> dt_when { get; set; }
    }
}
